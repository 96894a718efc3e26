/*
 * Flies a skill projectile toward a target and uses trigger collisions to decide which players it
 * hits. In fixed mode it chases one player by idTarget, and if that player dies it flies to the
 * spot where they died instead. In the two dynamic modes it creates a temporary collider object at
 * a point fFlightDis away from TfStart and flies to it, hitting players of the chosen camp on the
 * way. Hits are reported through onColliderHitTarget and a SKILL_ADD_HIT_TARGET_REQUEST event, and
 * the end of the flight through trajectoryEndCallBack. All public fields must be set before Start,
 * which calls ReStart; calling ReStart again relaunches the projectile.
 */
using battleClient.playerControl;
using battleServer.database;
using battleServer.player;
using battleServer.skill;
using UnityEngine;
using UnityEngine.UI;
using Utils;
using battleBaseDefine;
using static EventManager.DelegateType;

namespace battleClient.skillBehaviour {
	public class TrajectoryAreaBehaviour : MonoBehaviour {
		[HideInInspector] public delegate void onColliderHitTargetDelegate(int idTarget);
		[HideInInspector] public delegate void trajectoryEndHandle(SkillDynamicObject skillInfo);

		/// <summary>
		/// Supplies the skill UUID, the caster id and the configured target select type;
		/// OnTriggerEnter reads it on every hit, so it must be set in all modes.
		/// </summary>
		[HideInInspector] public SkillDynamicObject DynSkillObj = null;
		[HideInInspector] public Transform TfPlayer;
		[HideInInspector] public Transform TfStart;
		[HideInInspector] public Transform TfTarget;
		public int idTarget;
		[HideInInspector] public float fSpeed;
		[HideInInspector] public float fFlightDis;
		/// <summary>
		/// eFixed chases TfTarget; eDyn flies to a generated point and keeps hitting players it
		/// passes; eOneDyn stops at the first valid player.
		/// </summary>
		[HideInInspector] public ETrajTargetType eTargetType;

		private bool _bInit = false;
		private bool _bFixedTargetDead = false;
		/// <summary>
		/// Update does not move the projectile until fDeltaTime, summed from frame times, reaches
		/// this many seconds.
		/// </summary>
		public float _fDelayTime = 0f;

		[HideInInspector] public trajectoryEndHandle trajectoryEndCallBack = null;

		public bool bDestroySelfWhenHitTarget = true;

		public onColliderHitTargetDelegate onColliderHitTarget = null;
		private float fDeltaTime;
		/// <summary>
		/// Once the fixed target is dead, the projectile flies here instead of following the live
		/// transform.
		/// </summary>
		private Vector3 _v3FixedTargetDeadPosition = Vector3.zero;

		private bool _bActive = true;

		[HideInInspector] public ESkillStage eEffectiveStage = ESkillStage.eEnd;
		/// <summary>
		/// Used directly as a direction vector and multiplied by fFlightDis; it is not converted
		/// from angles.
		/// </summary>
		public Vector3 _v3FlyEulerAngle = Vector3.zero;

		// Start is called before the first frame update
		void Start() {
			ReStart();
		}

		/// <summary>
		/// On the first call, dynamic modes build their target and fixed mode subscribes to
		/// PLAYER_DEAD once. On later calls, dynamic modes replace the old target. Every call then
		/// resets the flags.
		/// </summary>
		public void ReStart() {
			if (!_bInit) {
				if (eTargetType == ETrajTargetType.eDyn || eTargetType == ETrajTargetType.eOneDyn) {
					// A zero angle means no direction was set, so the player's facing at this launch
					// is used.
					Vector3 vFlyDirection = _v3FlyEulerAngle;
					if (vFlyDirection.Equals(Vector3.zero)) {
						vFlyDirection = TfPlayer.forward;
					}

					// For example, fFlightDis 10, direction (0,0,1) and start (2,0,0) give an end
					// of (2,0,10). The direction is not normalized, so a non-unit vector changes
					// the distance.
					Vector3 vEndPosition = fFlightDis * vFlyDirection + TfStart.position;
					TfTarget = new GameObject("DynTarget").transform;
					// The collider lets OnTriggerEnter recognise arrival by comparing
					// other.transform with TfTarget.
					TfTarget.gameObject.AddComponent<BoxCollider>();
					TfTarget.position = vEndPosition;
				}
				else {
					// This subscription is removed in OnDestroy.
					BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DEAD, onPlayerDeadEventHandle);
				}
			}
			else {
				if (eTargetType == ETrajTargetType.eDyn || eTargetType == ETrajTargetType.eOneDyn) {
					if (TfTarget != null) {
						Destroy(TfTarget.gameObject);
					}

					Vector3 vFlyDirection = _v3FlyEulerAngle;
					if (vFlyDirection.Equals(Vector3.zero)) {
						vFlyDirection = TfPlayer.forward;
					}

					Vector3 vEndPosition = fFlightDis * vFlyDirection + TfStart.position;
					TfTarget = new GameObject("DynTarget").transform;
					TfTarget.gameObject.AddComponent<BoxCollider>();
					TfTarget.position = vEndPosition;
				}
			}

			_bInit = true;
			_bActive = true;
			_bFixedTargetDead = false;
			if (eTargetType == ETrajTargetType.eFixed) {
				// Catches a target that was already dead at launch, because the PLAYER_DEAD event
				// would not arrive for it.
				checkTargetDead(idTarget);
			}
		}

		// Update is called once per frame
		void Update() {
			if (!_bActive) {
				return;
			}

			if (TfTarget == null) {
				return;
			}

			fDeltaTime += Time.deltaTime;
			if (fDeltaTime < _fDelayTime) {
				return;
			}

			// Turns to face the target before each step, so the rotation copied into CastRotation
			// on a hit points along the flight.
			transform.LookAt(TfTarget);
			if (_bFixedTargetDead) {
				transform.position =
					Vector3.MoveTowards(transform.position, _v3FixedTargetDeadPosition, fSpeed * Time.deltaTime);
				// This 0.5-unit arrival check is the only way fixed mode ends without hitting its
				// target.
				if (Vector3.Distance(transform.position, _v3FixedTargetDeadPosition) <= 0.5f) {
					_bActive = false;
					trajectoryEnd();
					if (bDestroySelfWhenHitTarget) {
						Destroy(gameObject);
					}
				}
			}
			else {
				// Dynamic modes end only in OnTriggerEnter, when the projectile touches its
				// generated target.
				transform.position = Vector3.MoveTowards(transform.position, TfTarget.position, fSpeed * Time.deltaTime);
			}
		}

		private void OnTriggerEnter(Collider other) {
			// Player colliders sit under a parent that carries BattlePlayerController, so a parent
			// equal to the caster's transform means the projectile touched its own caster.
			if (other.transform.parent == TfPlayer) {
				return;
			}

			if (eTargetType == ETrajTargetType.eFixed) {
				if (other.transform.parent == null) {
					return;
				}

				GameObject go = other.transform.parent.gameObject;
				BattlePlayerController playerController = go.GetComponent<BattlePlayerController>();
				// Only the player with idTarget counts; the projectile passes through everyone
				// else.
				if (playerController != null && playerController.idPlayer == idTarget) {
					hitTarget(playerController.idPlayer);
					_bActive = false;
					if (bDestroySelfWhenHitTarget) {
						Destroy(gameObject);
					}

					// Unity defers Destroy to the end of the frame, so transform and fields can
					// still be read here.
					DynSkillObj.CastRotation = transform.rotation;
					BattleEventArgs args = BattleEventArgs.GetOne();
					args.iData1 = DynSkillObj.UUID;
					args.iData2 = idTarget;
					args.skillStage = eEffectiveStage;
					BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);

					trajectoryEnd();
				}
			}
			else if (eTargetType == ETrajTargetType.eDyn) {
				// Destroying TfTarget here leaves OnDestroy's null check to skip it.
				if (other.transform == TfTarget) {
					trajectoryEnd();
					_bActive = false;
					if (bDestroySelfWhenHitTarget) {
						Destroy(gameObject);
					}

					Destroy(TfTarget.gameObject);
					return;
				}

				if (other.transform.parent == null) {
					return;
				}

				GameObject go = other.transform.parent.gameObject;
				BattlePlayerController playerController = go.GetComponent<BattlePlayerController>();
				// Every living player of the right camp is reported and the flight continues.
				if (playerController != null && !playerController.Dead) {
					PlayerDataBase dataCaster =
						Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(DynSkillObj.idPlayer);
					PlayerDataBase dataHitTarget =
						Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(playerController.idPlayer);
					// If either side's data is missing, the hit is skipped.
					if (dataCaster == null || dataHitTarget == null) {
						return;
					}

					ETargetSelectType eTargetSelectType = DynSkillObj.CfgData.eStartTargetType;
					// An unset target type falls back to enemies.
					if (eTargetSelectType == ETargetSelectType.eNull) {
						eTargetSelectType = ETargetSelectType.eEnemy;
					}

					if (eTargetSelectType == ETargetSelectType.eEnemy) {
						// "Enemy" means a different UserCamp and "friend" means the same camp; any
						// other select type hits nothing.
						if (dataHitTarget.UserCamp != dataCaster.UserCamp) {
							hitTarget(playerController.idPlayer);

							BattleEventArgs args = BattleEventArgs.GetOne();
							args.iData1 = DynSkillObj.UUID;
							args.iData2 = playerController.idPlayer;
							args.skillStage = eEffectiveStage;
							BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);
						}
					}
					else if (eTargetSelectType == ETargetSelectType.eFriend) {
						if (dataHitTarget.UserCamp == dataCaster.UserCamp) {
							hitTarget(playerController.idPlayer);

							BattleEventArgs args = BattleEventArgs.GetOne();
							args.iData1 = DynSkillObj.UUID;
							args.iData2 = playerController.idPlayer;
							args.skillStage = eEffectiveStage;
							BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);
						}
					}
				}
			}
			else if (eTargetType == ETrajTargetType.eOneDyn) {
				// Destroy is deferred, so more triggers can fire in the same frame; this guard
				// makes only the first valid hit count.
				if (!_bActive) {
					return;
				}

				if (other.transform == TfTarget) {
					trajectoryEnd();
					_bActive = false;
					if (bDestroySelfWhenHitTarget) {
						Destroy(gameObject);
					}

					Destroy(TfTarget.gameObject);
					return;
				}

				if (other.transform.parent == null) {
					return;
				}

				GameObject go = other.transform.parent.gameObject;
				BattlePlayerController playerController = go.GetComponent<BattlePlayerController>();
				if (playerController != null && !playerController.Dead) {
					PlayerDataBase dataCaster =
						Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(DynSkillObj.idPlayer);
					PlayerDataBase dataHitTarget =
						Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(playerController.idPlayer);
					if (dataCaster == null || dataHitTarget == null) {
						return;
					}

					ETargetSelectType eTargetSelectType = DynSkillObj.CfgData.eStartTargetType;
					if (eTargetSelectType == ETargetSelectType.eNull) {
						eTargetSelectType = ETargetSelectType.eEnemy;
					}

					if (eTargetSelectType == ETargetSelectType.eEnemy) {
						if (dataHitTarget.UserCamp != dataCaster.UserCamp) {
							// The first matching player ends the flight, just as reaching the
							// generated target does.
							_bActive = false;
							if (bDestroySelfWhenHitTarget) {
								Destroy(gameObject);
							}

							Destroy(TfTarget.gameObject);

							hitTarget(playerController.idPlayer);

							BattleEventArgs args = BattleEventArgs.GetOne();
							args.iData1 = DynSkillObj.UUID;
							args.iData2 = playerController.idPlayer;
							args.skillStage = eEffectiveStage;
							BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);

							trajectoryEnd();
						}
					}
					else if (eTargetSelectType == ETargetSelectType.eFriend) {
						if (dataHitTarget.UserCamp == dataCaster.UserCamp) {
							_bActive = false;
							if (bDestroySelfWhenHitTarget) {
								Destroy(gameObject);
							}

							Destroy(TfTarget.gameObject);

							hitTarget(playerController.idPlayer);

							BattleEventArgs args = BattleEventArgs.GetOne();
							args.iData1 = DynSkillObj.UUID;
							args.iData2 = playerController.idPlayer;
							args.skillStage = eEffectiveStage;
							BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);

							trajectoryEnd();
						}
					}
				}
			}
		}

		private void hitTarget(int idTarget) {
			if (onColliderHitTarget != null) {
				onColliderHitTarget(idTarget);
			}
		}

		/// <summary>
		/// Removes the dynamic target object and unregisters PLAYER_DEAD; the removal runs in every
		/// mode, even when nothing was registered.
		/// </summary>
		private void OnDestroy() {
			if (eTargetType == ETrajTargetType.eDyn || eTargetType == ETrajTargetType.eOneDyn) {
				if (TfTarget != null) {
					Destroy(TfTarget.gameObject);
				}
			}

			BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_DEAD, onPlayerDeadEventHandle);
		}

		private void trajectoryEnd() {
			if (trajectoryEndCallBack != null) {
				trajectoryEndCallBack(DynSkillObj);
			}
		}

		/// <summary>
		/// Acts only in fixed mode when the dead player is the target. It swaps TfTarget for the
		/// transform from BattlePlayerMgr and records that position as the final destination.
		/// </summary>
		private void onPlayerDeadEventHandle(BattleEventArgs args) {
			int idDeadPlayer = args.iData1;
			if (idTarget == idDeadPlayer && eTargetType == ETrajTargetType.eFixed) {
				if (Battle3DManager.getInstance().BattlePlayerMgr != null) {
					TfTarget = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
					_v3FixedTargetDeadPosition = TfTarget.position;
					_bFixedTargetDead = true;
				}
			}
		}

		private void checkTargetDead(int idTarget) {
			if (Battle3DManager.getInstance().PlayerDataMgr != null) {
				PlayerDataBase player = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idTarget);
				// A missing record is treated as dead. The destination then becomes the
				// projectile's own position, so the distance is 0 and Update ends the flight on
				// its first step after the delay.
				if (player == null || player.isDead()) {
					_v3FixedTargetDeadPosition = transform.position;
					_bFixedTargetDead = true;
				}
			}
		}
	}
}
