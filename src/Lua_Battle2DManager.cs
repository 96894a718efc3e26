/// <summary>
/// Lua binding for Battle2DManager. Every entry point pushes true first, then any result; trailing
/// arguments that the C# method defaults may be left out.
/// </summary>
public class Lua_Battle2DManager : SLua.LuaObject {
	/// <summary>
	/// Lua calls manager:InitData(); checkSelf reads the Battle2DManager from stack slot 1, and the
	/// count returned tells Lua how many values were pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitData(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			self.InitData();
			SLua.LuaObject.pushValue(l,true);
			// One value is pushed, so 1 is returned; if the count and the pushes disagreed, Lua
			// would read the wrong values.
			return 1;
		}
		catch(System.Exception e) {
			// Any exception from checkSelf, an argument check or the call itself ends here, and
			// error's return value becomes this function's result count for Lua.
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Same shape as InitData: no arguments beyond self, and nothing returned but the true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ClearData(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			// No slot past 1 is checked, so any extra Lua arguments are ignored.
			self.ClearData();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Returns two values: true, then the path string that GetBulletPath gives for the string read
	/// from slot 2, the first slot after self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetBulletPath(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			var ret=self.GetBulletPath(a1);
			SLua.LuaObject.pushValue(l,true);
			// The result is pushed after the true, which is why this returns 2 rather than 1.
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Mirrors GetBulletPath for model paths: one string in, true and the result out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetModelPath(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			var ret=self.GetModelPath(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Four arguments in slots 2 to 5, passed on in the same order: an int, a Transform, then two
	/// ints.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CreateHero(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			UnityEngine.Transform a2;
			// Slot 3 is read as a Transform; the slots are fixed, so arguments cannot be reordered
			// or named.
			SLua.LuaObject.checkType(l,3,out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l,4,out a3);
			System.Int32 a4;
			SLua.LuaObject.checkType(l,5,out a4);
			self.CreateHero(a1,a2,a3,a4);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Takes one int from slot 2 and returns only the true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int DeleteHero(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.DeleteHero(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Seven required arguments from slots 2 to 8: two ints, a Transform in slot 4, two ints, a
	/// float in slot 7 and a Hashtable in slot 8. There is no argc check, so none of them may be
	/// left out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CreateMonster(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			UnityEngine.Transform a3;
			SLua.LuaObject.checkType(l,4,out a3);
			System.Int32 a4;
			SLua.LuaObject.checkType(l,5,out a4);
			System.Int32 a5;
			SLua.LuaObject.checkType(l,6,out a5);
			System.Single a6;
			SLua.LuaObject.checkType(l,7,out a6);
			System.Collections.Hashtable a7;
			SLua.LuaObject.checkType(l,8,out a7);
			// The Hashtable from slot 8 is the last argument; CreateMonster gets every value in
			// declaration order.
			self.CreateMonster(a1,a2,a3,a4,a5,a6,a7);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CreateBullet(System.IntPtr l) {
		try {
			// lua_gettop counts every value on the stack, self included, so argc is the number of
			// Lua arguments plus one.
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l,4,out a3);
			System.Single a4;
			SLua.LuaObject.checkType(l,5,out a4);
			UnityEngine.Transform a5;
			SLua.LuaObject.checkType(l,6,out a5);
			System.Int32 a6;
			SLua.LuaObject.checkType(l,7,out a6);
			// The defaults are set before the argc checks, so they apply whenever the matching
			// slot is absent.
			System.Single a7=30;
			// Only a stack with an eighth value overrides the 30. manager:CreateBullet(1, 2, 3,
			// 0.5, t, 4) gives argc 7, so a7 stays 30 and a8 stays false; adding a seventh
			// argument, 45, sets a7 to 45 and leaves a8 false.
			if(argc>7) SLua.LuaObject.checkType(l,8,out a7);
			System.Boolean a8=false;
			// Arguments are positional, so a8 can only be given after a7 is given.
			if(argc>8) SLua.LuaObject.checkType(l,9,out a8);
			self.CreateBullet(a1,a2,a3,a4,a5,a6,a7,a8);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int FireBullet(System.IntPtr l) {
		try {
			// Five required arguments fill slots 2 to 6; each of the five optional ones can only
			// be given if every one before it is given.
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			UnityEngine.GameObject a3;
			SLua.LuaObject.checkType(l,4,out a3);
			UnityEngine.GameObject a4;
			SLua.LuaObject.checkType(l,5,out a4);
			System.Int32 a5;
			SLua.LuaObject.checkType(l,6,out a5);
			System.Single a6=0;
			// The thresholds step by one. Eight Lua arguments (argc 9) set a6, a7 and a8 and leave
			// a9 and a10 at 0; with only six arguments, a7 keeps its default of 4.
			if(argc>6) SLua.LuaObject.checkType(l,7,out a6);
			// a7 defaults to 4, not 0 like the other optional ints.
			System.Int32 a7=4;
			if(argc>7) SLua.LuaObject.checkType(l,8,out a7);
			System.Boolean a8=false;
			if(argc>8) SLua.LuaObject.checkType(l,9,out a8);
			System.Int32 a9=0;
			if(argc>9) SLua.LuaObject.checkType(l,10,out a9);
			System.Int32 a10=0;
			if(argc>10) SLua.LuaObject.checkType(l,11,out a10);
			// All ten values are passed whether or not Lua gave them, with the defaults above
			// filling the missing ones.
			self.FireBullet(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Three required arguments: two ints, then a GameObject in slot 4, with no optional ones.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AttackMonsterBySkill(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			UnityEngine.GameObject a3;
			SLua.LuaObject.checkType(l,4,out a3);
			self.AttackMonsterBySkill(a1,a2,a3);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AttackMonster(System.IntPtr l) {
		try {
			// Two ints are required; the bool and the two ints after them are optional.
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Boolean a3=false;
			// manager:AttackMonster(7, 2, true) gives argc 4, so a3 becomes true while a4 and a5
			// stay 0.
			if(argc>3) SLua.LuaObject.checkType(l,4,out a3);
			System.Int32 a4=0;
			if(argc>4) SLua.LuaObject.checkType(l,5,out a4);
			System.Int32 a5=0;
			if(argc>5) SLua.LuaObject.checkType(l,6,out a5);
			self.AttackMonster(a1,a2,a3,a4,a5);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Passes one int from slot 2 to PlayMonsterDie; only the true comes back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PlayMonsterDie(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.PlayMonsterDie(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Same shape as PlayMonsterDie, calling PlayMonsterRelife with the int from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PlayMonsterRelife(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.PlayMonsterRelife(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PlayMonsterAnimation(System.IntPtr l) {
		try {
			// The int and the string in slots 2 and 3 are required; a3 is -1 unless Lua passes a
			// third argument.
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Int32 a3=-1;
			// manager:PlayMonsterAnimation(3, name) gives argc 3, so a3 stays -1; adding 2 as a
			// third argument makes argc 4 and a3 2.
			if(argc>3) SLua.LuaObject.checkType(l,4,out a3);
			self.PlayMonsterAnimation(a1,a2,a3);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int DestroyMonster(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// DestroyMonster receives the id as read; this wrapper does not check that such a
			// monster exists.
			self.DestroyMonster(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Two ints from slots 2 and 3, passed in the C# parameter order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitMapInfo(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			// There is no default and no argc check: both ints must be given.
			self.InitMapInfo(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AddMonsterPath(System.IntPtr l) {
		try {
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32[] a1;
			// checkArray builds an Int32 array from the Lua value at slot 2, and again from slot 3
			// for the second array.
			SLua.LuaObject.checkArray(l,2,out a1);
			System.Int32[] a2;
			SLua.LuaObject.checkArray(l,3,out a2);
			System.Int32 a3=-1;
			// a3 stays -1 unless a third Lua argument exists, which needs argc above 3.
			if(argc>3) SLua.LuaObject.checkType(l,4,out a3);
			self.AddMonsterPath(a1,a2,a3);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsMonsterExist(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Takes one int from slot 2 and answers with whatever IsMonsterExist gives, pushed
			// after the leading true.
			var ret=self.IsMonsterExist(a1);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetBulletToFly(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// One int from slot 2; nothing comes back but the true.
			self.SetBulletToFly(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Two ints from slots 2 and 3, passed on in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetMonsterPositionByIndex(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			self.SetMonsterPositionByIndex(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetTimeScale(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			// The float is read from slot 2 and passed to the manager as it is; this wrapper
			// checks no range.
			SLua.LuaObject.checkType(l,2,out a1);
			self.SetTimeScale(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onMonsterCreateCallBack(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			Battle2DManager.MonsterCreateCallBack v;
			// checkDelegate's result is the operation: 0 assigns, 1 adds ({"+=", f}), 2 removes ({"-=", f}).
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			// op 0 replaces the whole invocation list and drops any handlers added earlier with
			// +=; any other op value changes nothing but still reports true.
			if(op==0) self.onMonsterCreateCallBack=v;
			else if(op==1) self.onMonsterCreateCallBack+=v;
			else if(op==2) self.onMonsterCreateCallBack-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// The field is onMonsterMoveOverCallBack, but its delegate type is
	/// Battle2DManager.MonsterDisappearCallBack, so checkDelegate builds that type from the Lua
	/// function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onMonsterMoveOverCallBack(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			Battle2DManager.MonsterDisappearCallBack v;
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onMonsterMoveOverCallBack=v;
			else if(op==1) self.onMonsterMoveOverCallBack+=v;
			else if(op==2) self.onMonsterMoveOverCallBack-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Same three-way assignment as the other callback setters, for onHeroCreateCallBack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onHeroCreateCallBack(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			Battle2DManager.HeroCreateCallBack v;
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onHeroCreateCallBack=v;
			else if(op==1) self.onHeroCreateCallBack+=v;
			else if(op==2) self.onHeroCreateCallBack-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onBulletMoveComplete(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			Battle2DManager.OnBulletMoveComplete v;
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onBulletMoveComplete=v;
			else if(op==1) self.onBulletMoveComplete+=v;
			else if(op==2) self.onBulletMoveComplete-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onFireCallBack(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			Battle2DManager.OnFireCallBack v;
			// onFireCallBack takes a Battle2DManager.OnFireCallBack built from the Lua function at
			// slot 2.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFireCallBack=v;
			else if(op==1) self.onFireCallBack+=v;
			else if(op==2) self.onFireCallBack-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Same pattern for onFireCompleteCallBack, whose C# delegate type is
	/// Battle2DManager.OnFireCompleteCallBack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onFireCompleteCallBack(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			Battle2DManager.OnFireCompleteCallBack v;
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFireCompleteCallBack=v;
			else if(op==1) self.onFireCompleteCallBack+=v;
			else if(op==2) self.onFireCompleteCallBack-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Getters push two values, true and then the field, and so return 2; setters push only true
	/// and return 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_targetIcon(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// targetIcon is pushed as the GameObject the field holds at the time of the call,
			// after the true.
			SLua.LuaObject.pushValue(l,self.targetIcon);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Stores the GameObject at slot 2 straight into the field, with no further checks.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_targetIcon(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject v;
			SLua.LuaObject.checkType(l,2,out v);
			self.targetIcon=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// The field is read at the time of the call; if C# later assigns another Transform, a value
	/// Lua already holds does not follow it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_bulletRoot(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.bulletRoot);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bulletRoot(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			UnityEngine.Transform v;
			SLua.LuaObject.checkType(l,2,out v);
			// bulletRoot is assigned the Transform from slot 2; this wrapper does no parenting and
			// has no other side effect.
			self.bulletRoot=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// targetMonsterId is a plain int field, read and written here with no range check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_targetMonsterId(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.targetMonsterId);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_targetMonsterId(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			// Assigning targetMonsterId does no lookup; an id with no monster behind it is stored
			// as readily as a real one.
			self.targetMonsterId=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// _bQuitBattle goes to Lua as a boolean; setting it from Lua writes the field directly, and no
	/// method of the manager is called.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__bQuitBattle(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._bQuitBattle);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__bQuitBattle(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self._bQuitBattle=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Writing MapX or MapY from Lua sets only that field; no method of the manager runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MapX(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.MapX);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MapX(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.MapX=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MapY(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.MapY);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MapY(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.MapY=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// talkMonsterId and talkObj are separate fields; setting one leaves the other as it is.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_talkMonsterId(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.talkMonsterId);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_talkMonsterId(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.talkMonsterId=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_talkObj(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.talkObj);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_talkObj(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject v;
			SLua.LuaObject.checkType(l,2,out v);
			self.talkObj=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// _bPause is written directly; no pause method runs when Lua sets it, and this wrapper itself
	/// pauses nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__bPause(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._bPause);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__bPause(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self._bPause=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Lua receives the dictionary held by the field, keyed by int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__dicModelPreload(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._dicModelPreload);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// The setter replaces the whole dictionary with the one read from slot 2; the old contents are
	/// not merged in.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__dicModelPreload(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.Dictionary<System.Int32,UnityEngine.GameObject> v;
			SLua.LuaObject.checkType(l,2,out v);
			// Because the field is replaced, entries found only in the old dictionary can no
			// longer be reached through it.
			self._dicModelPreload=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__dicHeroObject(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._dicHeroObject);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Replaces the manager's hero dictionary, int keys to HeroComponent values, all at once.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__dicHeroObject(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.Dictionary<System.Int32,HeroComponent> v;
			SLua.LuaObject.checkType(l,2,out v);
			self._dicHeroObject=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__dicMonsterObject(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._dicMonsterObject);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Replaces the monster dictionary all at once with the value at slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__dicMonsterObject(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.Dictionary<System.Int32,MonsterComponent> v;
			SLua.LuaObject.checkType(l,2,out v);
			self._dicMonsterObject=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__dicBulletPreload(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._dicBulletPreload);
			// The bullet preload map goes to Lua the same way as the model preload map.
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__dicBulletPreload(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.Dictionary<System.Int32,UnityEngine.GameObject> v;
			SLua.LuaObject.checkType(l,2,out v);
			// Like the setter for _dicModelPreload, this swaps in the whole map in one assignment.
			self._dicBulletPreload=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__dicBulletObject(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._dicBulletObject);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Holds a list of BulletComponent under each int key; the setter swaps in the whole map.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__dicBulletObject(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.Dictionary<System.Int32,System.Collections.Generic.List<BulletComponent>> v;
			SLua.LuaObject.checkType(l,2,out v);
			self._dicBulletObject=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// The element type is the nested type Battle2DManager.MapPath.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get__pathList(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self._pathList);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// The list from slot 2 replaces _pathList in one step, entries and all.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set__pathList(System.IntPtr l) {
		try {
			Battle2DManager self=(Battle2DManager)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<Battle2DManager.MapPath> v;
			SLua.LuaObject.checkType(l,2,out v);
			self._pathList=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Registration runs in order: the type table is opened by name, every method and property is
	/// added to it, and the metatable is built last.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"Battle2DManager");
		// This form of addMember takes the name from the wrapper method itself, so Lua reaches
		// InitData under that same name.
		SLua.LuaObject.addMember(l,InitData);
		SLua.LuaObject.addMember(l,ClearData);
		SLua.LuaObject.addMember(l,GetBulletPath);
		SLua.LuaObject.addMember(l,GetModelPath);
		SLua.LuaObject.addMember(l,CreateHero);
		SLua.LuaObject.addMember(l,DeleteHero);
		SLua.LuaObject.addMember(l,CreateMonster);
		SLua.LuaObject.addMember(l,CreateBullet);
		SLua.LuaObject.addMember(l,FireBullet);
		SLua.LuaObject.addMember(l,AttackMonsterBySkill);
		SLua.LuaObject.addMember(l,AttackMonster);
		SLua.LuaObject.addMember(l,PlayMonsterDie);
		SLua.LuaObject.addMember(l,PlayMonsterRelife);
		SLua.LuaObject.addMember(l,PlayMonsterAnimation);
		SLua.LuaObject.addMember(l,DestroyMonster);
		SLua.LuaObject.addMember(l,InitMapInfo);
		SLua.LuaObject.addMember(l,AddMonsterPath);
		SLua.LuaObject.addMember(l,IsMonsterExist);
		SLua.LuaObject.addMember(l,SetBulletToFly);
		SLua.LuaObject.addMember(l,SetMonsterPositionByIndex);
		SLua.LuaObject.addMember(l,SetTimeScale);
		// The callbacks can be set but not read, as a Lua function is kept only as a C# delegate.
		SLua.LuaObject.addMember(l,"onMonsterCreateCallBack",null,set_onMonsterCreateCallBack,true);
		SLua.LuaObject.addMember(l,"onMonsterMoveOverCallBack",null,set_onMonsterMoveOverCallBack,true);
		SLua.LuaObject.addMember(l,"onHeroCreateCallBack",null,set_onHeroCreateCallBack,true);
		SLua.LuaObject.addMember(l,"onBulletMoveComplete",null,set_onBulletMoveComplete,true);
		SLua.LuaObject.addMember(l,"onFireCallBack",null,set_onFireCallBack,true);
		SLua.LuaObject.addMember(l,"onFireCompleteCallBack",null,set_onFireCompleteCallBack,true);
		// Each property line pairs a name with its getter and setter; Lua uses the name given
		// here, not the C# field's.
		SLua.LuaObject.addMember(l,"targetIcon",get_targetIcon,set_targetIcon,true);
		SLua.LuaObject.addMember(l,"bulletRoot",get_bulletRoot,set_bulletRoot,true);
		SLua.LuaObject.addMember(l,"targetMonsterId",get_targetMonsterId,set_targetMonsterId,true);
		// Fields with a leading underscore, such as _bQuitBattle, keep it in Lua.
		SLua.LuaObject.addMember(l,"_bQuitBattle",get__bQuitBattle,set__bQuitBattle,true);
		SLua.LuaObject.addMember(l,"MapX",get_MapX,set_MapX,true);
		SLua.LuaObject.addMember(l,"MapY",get_MapY,set_MapY,true);
		SLua.LuaObject.addMember(l,"talkMonsterId",get_talkMonsterId,set_talkMonsterId,true);
		SLua.LuaObject.addMember(l,"talkObj",get_talkObj,set_talkObj,true);
		// Each of these members has both a getter and a setter, so Lua can read it and write it.
		SLua.LuaObject.addMember(l,"_bPause",get__bPause,set__bPause,true);
		SLua.LuaObject.addMember(l,"_dicModelPreload",get__dicModelPreload,set__dicModelPreload,true);
		SLua.LuaObject.addMember(l,"_dicHeroObject",get__dicHeroObject,set__dicHeroObject,true);
		SLua.LuaObject.addMember(l,"_dicMonsterObject",get__dicMonsterObject,set__dicMonsterObject,true);
		SLua.LuaObject.addMember(l,"_dicBulletPreload",get__dicBulletPreload,set__dicBulletPreload,true);
		SLua.LuaObject.addMember(l,"_dicBulletObject",get__dicBulletObject,set__dicBulletObject,true);
		SLua.LuaObject.addMember(l,"_pathList",get__pathList,set__pathList,true);
		// Naming MonoBehaviour as the parent type makes this the type table of a MonoBehaviour
		// subclass; the call comes after every addMember call.
		SLua.LuaObject.createTypeMetatable(l,null,typeof(Battle2DManager),typeof(UnityEngine.MonoBehaviour));
	}
}
