/*
 * Moves its GameObject on a straight line, a Bezier curve or along its own z rotation, turning it
 * to face the way it moves. DoMove stores the start point and the travel distance and unpauses.
 * DoUpdate then advances once per frame, from Update or FixedUpdate as bFixUpdate selects. The
 * move lasts fixTime seconds when fixTime is positive, otherwise distance / speed, and ends by
 * calling onFinish. With bSkill set, each step also collects living monsters from the manager
 * inside the skill area and reports each one only once. This needs SetBattleManager first, and
 * SetRotation resets the hit list.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

using HeroId = System.Int32;
using MonsterId = System.Int32;

using MapX = System.Int32;
using MapY = System.Int32;

[SLua.CustomLuaClass]
public class Battle2DMoveMono : MonoBehaviour {
	public enum MoveType
	{
		Straight,
		Bezier,
		MoveByForward,
	}
	public delegate void OnSkillDamageCallBack(int[] monsterId);
	public delegate void onFinishDelegate(GameObject go);

	public OnSkillDamageCallBack onSkillDamageCallBack = null;
	
	public MoveType moveType = MoveType.Straight;
	public bool bPause = true;
	/// <summary>
	/// Positive values fix the duration in seconds; zero or less makes the duration distance /
	/// speed.
	/// </summary>
	public float fixTime = -1;
	public float speed = 0.3f;
	public Vector3 destination = new Vector3();
	public Vector3 point1 = new Vector3(0, 0, 0);
	public Vector3 point2 = new Vector3(0, 0, 0);
	public bool bAutoSetPoint = true;

	public GameObject tarGo = null;

	Vector3 startPos = Vector3.zero;
	Vector3 forward = new Vector3(0, 0, 0);

	bool bMoveEnd = false;
	PathBezier path;
	Vector3 tempPos;
	Vector3 dirPos = Vector3.zero;
	List<MonsterId> monsterList = new List<MonsterId>();
	List<MonsterId> hitMonsterList = new List<MonsterId>();
	float passTime = 0;

	float distance = 0;
	public onFinishDelegate onFinish;

	public bool bFixUpdate = false;
	public bool bSkill = false;
	public int rangeX = 0;
	public int rangeY = 0;
	float skillRange = 0;
	float mMinX, mMaxX, mMinY, mMaxY;
	float sMinX, sMaxX, sMinY, sMaxY;

	MonsterComponent tempmc = null;
	Battle2DManager manager = null;
	// Use this for initialization
	void Start () {
	
	}

	public void DoMove()
	{
		this.startPos = this.transform.position;
		bMoveEnd = false;
		bPause = false;
		passTime = 0;
		if (moveType == MoveType.Bezier) {
			if (tarGo != null) {
				// The automatic control point is stored relative to the start. It sits halfway
				// across in x, at the higher of the two heights. For example, start (0,0) and
				// target (100,-50) give point1 (50,0,0).
				if (bAutoSetPoint == true) {
					point1 = new Vector3 ((startPos.x + tarGo.transform.position.x) / 2 - startPos.x, Mathf.Max(startPos.y, tarGo.transform.position.y) - startPos.y, 0);
				}
				path = new PathBezier (this.transform.position, point1, point2, tarGo.transform.position);
			} else {
				if (bAutoSetPoint == true) {
					point1 = new Vector3 ((startPos.x + destination.x) / 2 - startPos.x, Mathf.Max(startPos.y, destination.y) - startPos.y, 0);
				}
				path = new PathBezier (this.transform.position, point1, point2, destination);
			}
			// The Bezier duration uses the curve length from GetLength(20), not the straight
			// distance.
			distance = path.GetLength (20);
		} else if (moveType == MoveType.Straight) {
			if (tarGo != null) {
				// The distance is taken once here. A straight move toward tarGo still follows the
				// target's current position each frame.
				distance = Vector3.Distance (this.transform.position, tarGo.transform.position);
			} else {
				distance = Vector3.Distance (this.transform.position, destination);
			}
		} else if (moveType == MoveType.MoveByForward) {
			// Unit direction from the z rotation; for example, 90 degrees gives (0,1,0).
			forward = new Vector3 (Mathf.Cos (this.transform.localEulerAngles.z * Mathf.Deg2Rad), Mathf.Sin (this.transform.localEulerAngles.z * Mathf.Deg2Rad), 0);
		}
	}

	public void SetBattleManager(Battle2DManager m)
	{
		manager = m;
	}

	/// <summary>
	/// Turns to face destination. Atan only covers -90 to 90, so a leftward direction adds 180; for
	/// example, dir (-1,1) gives -45 + 180 = 135. It also sets skillRange to the diagonal, so
	/// rangeX 30 and rangeY 40 give 50. It clears the hits and puts point1 10 units behind along
	/// the direction.
	/// </summary>
	public void SetRotation()
	{
		Vector3 dir = destination - this.transform.position;
		if (Utils.LocalMathf.Approximately (dir.x, 0f)) {
			if (dir.y > 0) {
				this.transform.localEulerAngles = new Vector3 (0, 0, 90);
			} else {
				this.transform.localEulerAngles = new Vector3 (0, 0, -90);
			}
		} else if (dir.x < 0) {
			this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.Atan (dir.y / dir.x) * 180f / Mathf.PI + 180);
		} else {
			this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.Atan (dir.y / dir.x) * 180f / Mathf.PI);
		}
		skillRange = Mathf.Sqrt (Mathf.Pow (rangeX, 2) + Mathf.Pow (rangeY, 2));
		hitMonsterList.Clear ();
		point1 = transform.position - dir.normalized * 10;
	}

	void onMoveEnd()
	{
		if (onFinish != null)
		{
			onFinish (this.gameObject);
		}
	}

	/// <summary>
	/// Only monsters with status 1 to 3 that have not yet been hit are counted. A monster passes if
	/// its centre is within skillRange. With rangeY 0 that circle is the whole test. Otherwise the
	/// monster's sizeX by sizeY box must overlap the 2*rangeX by 2*rangeY box around the mover. The
	/// callback fires only when this step found new monsters.
	/// </summary>
	public void GetMonsterInRange()
	{
		monsterList.Clear ();
		Dictionary<int, MonsterComponent>.Enumerator monsterEnumerator = manager._dicMonsterObject.GetEnumerator ();
		// Steps the enumerator Count times instead of using foreach.
		for (int i = 0; i < manager._dicMonsterObject.Count; i++) {
			if (monsterEnumerator.MoveNext () == true) {
				tempmc = monsterEnumerator.Current.Value;
				if (tempmc.status > 0 && tempmc.status <= 3)
				{
					if (hitMonsterList.Contains (tempmc.MonsterId) == true)
					{
						continue;
					}
					if (Vector3.Distance (tempmc.monsterObj.transform.localPosition, this.transform.localPosition) <= skillRange)
					{
						if (rangeY == 0)
						{
							monsterList.Add (tempmc.MonsterId);
							hitMonsterList.Add (tempmc.MonsterId);
						}
						else
						{
							mMinX = tempmc.monsterObj.transform.localPosition.x - tempmc.sizeX / 2f;
							mMaxX = tempmc.monsterObj.transform.localPosition.x + tempmc.sizeX / 2f;
							mMinY = tempmc.monsterObj.transform.localPosition.y - tempmc.sizeY / 2f;
							mMaxY = tempmc.monsterObj.transform.localPosition.y + tempmc.sizeY / 2f;

							sMinX = this.transform.localPosition.x - rangeX;
							sMaxX = this.transform.localPosition.x + rangeX;
							sMinY = this.transform.localPosition.y - rangeY;
							sMaxY = this.transform.localPosition.y + rangeY;


							if (mMaxX > sMinX && sMaxX > mMinX && mMaxY > sMinY && sMaxY > mMinY)
							{
								monsterList.Add (tempmc.MonsterId);
								hitMonsterList.Add (tempmc.MonsterId);
							}
						}
					}
				}
			}
		}

		if (monsterList.Count > 0)
		{
			if (onSkillDamageCallBack != null)
			{
				onSkillDamageCallBack (monsterList.ToArray ());
			}
		}
	}

	/// <summary>
	/// The end check runs before moving. So onMoveEnd fires on the update after time runs out, and
	/// bMoveEnd stops every later update.
	/// </summary>
	void DoUpdate()
	{
		if (fixTime > 0) {
			if (passTime > fixTime) {
				bMoveEnd = true;
				onMoveEnd ();
				return;
			}
		} else {
			if ((passTime / (distance / speed)) >= 1) {
				bMoveEnd = true;
				onMoveEnd ();
				return;
			}
		}

		passTime += Time.deltaTime;
		if (moveType == MoveType.Bezier) {
			if (fixTime > 0) {
				path.GetPointAtTime (passTime / fixTime, out tempPos);
			} else {
				path.GetPointAtTime (passTime / (distance / speed), out tempPos);
			}
			// Facing uses the step from the current to the next position, with the same atan rule
			// as SetRotation.
			dirPos = tempPos - this.transform.position;
			if (Utils.LocalMathf.Approximately (dirPos.x, 0f)) {
				if (dirPos.y > 0) {
					this.transform.localEulerAngles = new Vector3 (0, 0, 90);
				} else {
					this.transform.localEulerAngles = new Vector3 (0, 0, -90);
				}
			} else if (dirPos.x < 0) {
				this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.Atan (dirPos.y / dirPos.x) * 180f / Mathf.PI + 180);
			} else {
				this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.Atan (dirPos.y / dirPos.x) * 180f / Mathf.PI);
			}
			this.transform.position = tempPos;
		} else if (moveType == MoveType.MoveByForward) {
			if (fixTime > 0) {
				this.transform.position += forward * speed * Time.deltaTime;
			}
		} else {
			if (fixTime > 0) {
				// The lerp factor is elapsed time over total duration, so a fixTime move covers
				// the whole path in fixTime seconds.
				tempPos = Vector3.Lerp (startPos, tarGo != null ? tarGo.transform.position : destination, passTime / fixTime);
			} else {
				tempPos = Vector3.Lerp (startPos, tarGo != null ? tarGo.transform.position : destination, passTime / (distance / speed));
			}

			Vector3 dir = tempPos - this.transform.position;
			if (Utils.LocalMathf.Approximately (dir.x, 0f)) {
				if (dir.y > 0) {
					this.transform.localEulerAngles = new Vector3 (0, 0, 90);
				} else {
					this.transform.localEulerAngles = new Vector3 (0, 0, -90);
				}
			} else if (dir.x < 0) {
				this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.Atan (dir.y / dir.x) * 180f / Mathf.PI + 180);
			} else {
				this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.Atan (dir.y / dir.x) * 180f / Mathf.PI);
			}
			this.transform.position = tempPos;
		}
		if (bSkill == true)
		{
			GetMonsterInRange ();
		}
	}
	
	/// <summary>
	/// Runs the move only when bFixUpdate is set. Update handles the other case, so DoUpdate runs
	/// from just one of the two.
	/// </summary>
	void FixedUpdate () {
		if (bFixUpdate == false)
		{
			return;
		}

		if (bPause == true)
			return;
		if (bMoveEnd == true)
			return;

		DoUpdate ();
	}

	void Update()
	{
		if (bFixUpdate == true)
		{
			return;
		}

		if (bPause == true)
			return;
		if (bMoveEnd == true)
			return;

		DoUpdate ();
	}
}
