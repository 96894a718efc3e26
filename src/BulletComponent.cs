/*
 * Plain state for one bullet: its GameObject, path, target, timing, effects and owning hero, with
 * Destroy removing the GameObject.
 */
using UnityEngine;
using DG.Tweening;

using MonsterId = System.Int32;
using HeroId = System.Int32;
using BulletId = System.Int32;

public class BulletComponent {
	/// <summary>
	/// The codes of status. FireBullet takes 1 to fly at once; InAttackAction waits for the hero's
	/// fire frame.
	/// </summary>
	public class BulletStatus
	{
		public const int Created = 0;
		public const int Flying = 1;
		public const int Dynamic = 2;
		public const int Finish = 3;
		public const int InAttackAction = 4;
		public const int Explosion = 5;
	}

	/// <summary>
	/// Default matches the speed default of Battle2DManager.CreateBullet.
	/// </summary>
	public float speed = 30;
	public float bezierY = 180;
	public bool bRotate = true;
	/// <summary>
	/// One of the BulletStatus codes; 0 is Created.
	/// </summary>
	public int status = 0;
	public GameObject bulletGo = null;
	public PathBezier pathBezier = null;
	public Vector3 startPos = new Vector3 ();
	public GameObject lockGo = null;
	public int targetId = 0;
	public int bulletId = 0;
	public float passTime = 0;
	public float distance = 0;
	public bool bSkillBullet = false;
	public Transform effectBaoZha = null;
	public Transform effectBullet = null;
	public Vector3 prePos = Vector3.zero;
	public HeroId heroId;

	public void Destroy()
	{
		GameObject.Destroy (bulletGo);
	}
}
