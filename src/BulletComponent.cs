using UnityEngine;
using DG.Tweening;

using MonsterId = System.Int32;
using HeroId = System.Int32;
using BulletId = System.Int32;

/// <summary>
/// A plain data holder, not a component. Destroy removes the bullet's GameObject but does not
/// remove this entry from any dictionary.
/// </summary>
public class BulletComponent {
	public float speed = 30;
	public float bezierY = 180;
	public bool bRotate = true;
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
