/// <summary>
/// Exposes DragonBones.UnityArmatureComponent to Lua through SLua. Each static function is a
/// LuaCSFunction that reads its receiver and arguments from the Lua stack, calls or assigns the
/// matching component member, and pushes a leading true before any result. It returns the number of
/// values it pushed. Any exception is handed to SLua.LuaObject.error, and that call's result
/// becomes the return count. reg binds all of these functions into the type's table and then builds
/// the metatable with the constructor and the DragonBoneEventDispatcher base type, so Lua code can
/// only reach these members after reg has run.
/// </summary>
public class Lua_DragonBones_UnityArmatureComponent : SLua.LuaObject {
	/// <summary>
	/// The bindings never use this instance: every entry point is static and receives the Lua state
	/// as its only parameter.
	/// </summary>
	public Lua_DragonBones_UnityArmatureComponent() {
	}
	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction delegate type, so
	/// the runtime can hand it to the Lua C library as a function pointer under ahead-of-time
	/// compilation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		// Lua calls this when the type table is invoked as a function, because createTypeMetatable
		// in reg registers it as the constructor.
		try {
			DragonBones.UnityArmatureComponent o;
			o=new DragonBones.UnityArmatureComponent();
			// The true comes first and the new component second, so the return value of 2 counts
			// both stack slots.
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			return 2;
		}
		catch(System.Exception e) {
			// The catch turns any managed exception into SLua's error path instead of letting it
			// cross the native boundary, and returns whatever count error gives back.
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int DBClear(System.IntPtr l) {
		try {
			// Stack index 1 holds the receiver. A receiver of another type makes the cast throw
			// InvalidCastException, and a null receiver makes the call below throw
			// NullReferenceException; the catch block handles both.
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			self.DBClear();
			// DBClear returns nothing, so only the success flag is pushed and the function returns
			// 1.
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int DBInit(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			DragonBones.Armature a1;
			// The argument is read from index 2 because index 1 holds self. A Lua value that
			// cannot convert to Armature throws before DBInit runs, so the component is left
			// untouched.
			SLua.LuaObject.checkType<DragonBones.Armature>(l,2,out a1);
			self.DBInit(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int DBUpdate(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			// Behaves like DBClear: the call has no result, so only the true flag goes back to
			// Lua.
			self.DBUpdate();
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
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			// A Lua number arrives here as a single-precision float, so a double from Lua loses
			// precision. For example, 0.1 becomes the nearest float, about 0.100000001.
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
	static public int Dispose(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			// The flag is read as a Boolean from index 2 and passed straight to Dispose. If
			// conversion fails, the exception skips the Dispose call entirely.
			SLua.LuaObject.checkType(l,2,out a1);
			self.Dispose(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CloseCombineMeshs(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			// CloseCombineMeshs takes no arguments, so only the receiver at index 1 is read.
			self.CloseCombineMeshs();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ORDER_SPACE(System.IntPtr l) {
		try {
			// ORDER_SPACE is read from the type itself, with no checkSelf. This getter is the only
			// one registered with the instance flag false in reg.
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,DragonBones.UnityArmatureComponent.ORDER_SPACE);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_unityData(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// The getters push true and then the value, so Lua receives two values and returns 2.
			SLua.LuaObject.pushValue(l,self.unityData);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_unityData(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			DragonBones.UnityDragonBonesData v;
			// A failed conversion throws before the assignment, so the field keeps its old value.
			SLua.LuaObject.checkType<DragonBones.UnityDragonBonesData>(l,2,out v);
			self.unityData=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_armatureName(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// armatureName is pushed as a Lua string; a null reference goes through pushValue
			// unchanged.
			SLua.LuaObject.pushValue(l,self.armatureName);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_armatureName(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			// Assigning armatureName only sets the field; this binding does not rebuild or reload
			// the armature itself.
			self.armatureName=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isUGUI(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// isUGUI comes back to Lua as a boolean.
			SLua.LuaObject.pushValue(l,self.isUGUI);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isUGUI(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			// The value is stored directly with no further action from this binding, so any effect
			// of switching between UI and world rendering depends on the component's own code.
			self.isUGUI=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_debugDraw(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.debugDraw);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_debugDraw(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			// debugDraw is only stored here; nothing in this binding triggers a redraw.
			self.debugDraw=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_animationName(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.animationName);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_animationName(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			// Setting animationName only writes the field; this binding does not start playback.
			self.animationName=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_armature(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// armature has a getter but no setter, so reg registers it with a null setter and Lua
			// cannot assign it.
			SLua.LuaObject.pushValue(l,self.armature);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_animation(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// animation is read-only in Lua for the same reason as armature.
			SLua.LuaObject.pushValue(l,self.animation);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sortingMode(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// The enum goes to Lua as its underlying integer. For example, a member whose value is
			// 1 arrives in Lua as the number 1.
			SLua.LuaObject.pushEnum(l,(int)self.sortingMode);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_sortingMode(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			DragonBones.SortingMode v;
			// checkEnum turns the Lua number at index 2 back into a SortingMode, mirroring the int
			// cast in the getter.
			SLua.LuaObject.checkEnum<DragonBones.SortingMode>(l,2,out v);
			self.sortingMode=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sortingLayerName(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.sortingLayerName);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_sortingLayerName(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			// The layer name is stored as given; this binding does not check that the layer
			// exists.
			self.sortingLayerName=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sortingOrder(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.sortingOrder);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_sortingOrder(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			// The Lua number is converted to a 32-bit integer before it is assigned to
			// sortingOrder.
			self.sortingOrder=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_zSpace(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.zSpace);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_zSpace(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			// zSpace is read as a float, the same way SetTimeScale reads its argument.
			self.zSpace=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_color(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.color);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_color(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			DragonBones.ColorTransform v;
			// The generic checkType form is used because ColorTransform is a DragonBones type,
			// while built-in primitives use the non-generic overloads.
			SLua.LuaObject.checkType<DragonBones.ColorTransform>(l,2,out v);
			self.color=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sortingGroup(System.IntPtr l) {
		try {
			DragonBones.UnityArmatureComponent self=(DragonBones.UnityArmatureComponent)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// sortingGroup can only be read; reg gives it a null setter.
			SLua.LuaObject.pushValue(l,self.sortingGroup);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Run once per Lua state before scripts use the type, because every member below is attached
	/// to the table that getTypeTable opens.
	/// </summary>
	static public void reg(System.IntPtr l) {
		// Fetches or creates the table keyed by the full type name, which every following
		// addMember call fills.
		SLua.LuaObject.getTypeTable(l,"DragonBones.UnityArmatureComponent");
		// The methods are registered by delegate alone, with no explicit name string, unlike the
		// properties below.
		SLua.LuaObject.addMember(l,DBClear);
		SLua.LuaObject.addMember(l,DBInit);
		SLua.LuaObject.addMember(l,DBUpdate);
		SLua.LuaObject.addMember(l,SetTimeScale);
		SLua.LuaObject.addMember(l,Dispose);
		SLua.LuaObject.addMember(l,CloseCombineMeshs);
		// The null setter makes ORDER_SPACE read-only. The false flag matches a getter that never
		// reads a receiver.
		SLua.LuaObject.addMember(l,"ORDER_SPACE",get_ORDER_SPACE,null,false);
		// Each property entry pairs a getter and a setter under the given Lua name, and the true
		// flag marks it as an instance member that reads self from index 1.
		SLua.LuaObject.addMember(l,"unityData",get_unityData,set_unityData,true);
		SLua.LuaObject.addMember(l,"armatureName",get_armatureName,set_armatureName,true);
		SLua.LuaObject.addMember(l,"isUGUI",get_isUGUI,set_isUGUI,true);
		SLua.LuaObject.addMember(l,"debugDraw",get_debugDraw,set_debugDraw,true);
		SLua.LuaObject.addMember(l,"animationName",get_animationName,set_animationName,true);
		// Read-only entries (armature, animation, sortingGroup) pass null for the setter.
		SLua.LuaObject.addMember(l,"armature",get_armature,null,true);
		SLua.LuaObject.addMember(l,"animation",get_animation,null,true);
		SLua.LuaObject.addMember(l,"sortingMode",get_sortingMode,set_sortingMode,true);
		SLua.LuaObject.addMember(l,"sortingLayerName",get_sortingLayerName,set_sortingLayerName,true);
		SLua.LuaObject.addMember(l,"sortingOrder",get_sortingOrder,set_sortingOrder,true);
		SLua.LuaObject.addMember(l,"zSpace",get_zSpace,set_zSpace,true);
		SLua.LuaObject.addMember(l,"color",get_color,set_color,true);
		SLua.LuaObject.addMember(l,"sortingGroup",get_sortingGroup,null,true);
		// The final step turns the filled table into the type's metatable, with constructor as the
		// callable entry and DragonBoneEventDispatcher as the base type.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(DragonBones.UnityArmatureComponent),typeof(DragonBones.DragonBoneEventDispatcher));
	}
}
