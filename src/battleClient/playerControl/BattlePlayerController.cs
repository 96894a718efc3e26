/*
 * Builds and drives one battle unit on the client. When Unity calls Start, it parents the model
 * under this object, then sets up a NavMeshAgent, a collider, skill behaviour components, HP bar
 * and number anchors, AI and a shadow, and only then registers the battle event handlers that
 * OnDestroy removes. Movement requests compute a NavMesh path, pick one of its corners as the
 * destination, and switch to the running animation unless a skill state is active. Interrupting
 * stops coroutines on skill behaviour components, raises SKILL_INTERRUPT and falls back to
 * standby. Event handlers filter by player id and share the move ratio, dead flag and last cast
 * skill id with the movement and skill methods.
 */
using asset;
using battleBaseDefine;
using battleServer.database;
using player;
using System;
using UI.Controller;
using UnityEngine;
using UnityEngine.AI;
using Utils;

namespace battleClient.playerControl
{
    public partial class BattlePlayerController : MonoBehaviour
    {
        /// <summary>
        /// 子物体
        /// </summary>
        private GameObject _objModel = null;                                // 外观
        /// <summary>
        /// Source of _objModel (its ModelRootObj) and the handle for animations, bone points and
        /// shaders; it must be set before Start, because create dereferences it at once.
        /// onCreateNewShapeCallback replaces it.
        /// </summary>
        private player.Model _objModelData = null;                         // 外观数据
        private GameObject _objShadow = null;                               // 影子
        private GameObject _objHPBar = null;                                // 血条
        private GameObject _objNumber = null;                               // 数值
        private GameObject _objCollider = null;                             // 碰撞体
        /// <summary>
        /// Child names. The add* helpers look for a child with the matching name first and skip
        /// creation when one already exists, so a prefab can supply its own.
        /// </summary>
        private readonly string OBJ_NAME_MODEL = "Model";
        private readonly string OBJ_NAME_SHADOW = "Shadow";
        private readonly string OBJ_NAME_COLLIDER = "Collider";
        private readonly string OBJ_NAME_HPBAR = "HPBar";
        private readonly string OBJ_NAME_NUMBER = "Number";
        /// <summary>
        /// 移动速度，运行时可变，7.55-16（1.3~2.6）
        /// </summary>
        public readonly float OBJ_NORMAL_HERO_WALK_SPEED = 5f;              // 主公基础移动速度：动作系数1.0，配置系数1.0，移动系数1.0 
        /// <summary>
        /// Base speed for summoned, monster and boss types. It currently equals the hero value, so
        /// the type only matters if one of the two is changed.
        /// </summary>
        public readonly float OBJ_MONSTER_WALK_SPEED = 5f;                  // 怪基础移动速度：动作系数1.0，配置系数0.8，移动系数1.0 
        /// <summary>
        /// 与寻址有关
        /// </summary>
        private bool _bZeroNav = false;                                     // 是否在化零为整阶段
        private int _nPositionIdx = 0;                                      // 化整为零索引编号
        /// <summary>
        /// 基础属性
        /// </summary>
        private int _idPlayer;                                              // 玩家id
        /// <summary>
        /// Shape id that restoreShape rebuilds from; changeShape leaves it untouched, so the
        /// original shape can be restored.
        /// </summary>
        private string _idModel = "0";                                      // 玩家外观
        private EBattlePlayerType _ePlayerType = EBattlePlayerType.eHero;   // 玩家类型
        /// <summary>
        /// Ratio, not an absolute speed. setMoveSpeedRatio replaces it and MOVE_SPEED_UPDATE
        /// multiplies it. An approximately zero value makes both run methods return at once, and
        /// any value &lt;= 0 makes the foothold methods return the current position.
        /// </summary>
        private float _fMoveSpeed = 1f;                                     // 移速系数                        
        /// <summary>
        /// Accumulates multiplicatively through setNormalAttackSpeedRatio, even before the model
        /// exists; create applies the stored value to the attack animation, e.g. 1 × 1.2 × 0.5 =
        /// 0.6.
        /// </summary>
        private float _fNormalAtkSpeed = 1f;                                // 普攻动作速度                                            
        /// <summary>
        /// Only onCreateNewShapeCallback applies this to the model's localScale; create does not
        /// read it.
        /// </summary>
        private float _fScale = 1f;                                         // 缩放
        private EBattlePlayerActionState _eActionState;                     // 玩家当前动作状态
        /// <summary>
        /// Last destination chosen by the move methods. runToTargetPlayer changes it only when it
        /// finds a qualifying corner.
        /// </summary>
        public Vector3 _vecCurTargetPosition;                               // 玩家寻路目标点
        /// <summary>
        /// Set by the PLAYER_DEAD handler and cleared only by PLAYER_RESURRECTION. While set,
        /// standby skips the idle animation and agent stop, celebrateVictory does nothing and the
        /// foothold methods return the current position.
        /// </summary>
        private bool _bDead = false;                                        // 是否死亡
        /// <summary>
        /// Skill uuid used by interruptCurrentSkill and the backswing check in runToTargetPosition;
        /// 0 means no skill. The ActionState setter resets it on idle or running.
        /// </summary>
        private int _idSkillLastCast = 0;                                   // 最后一次施放的技能
        /// <summary>
        /// 该玩家有主人，有id
        /// </summary>
        private int _idMaster;
        /// <summary>
        /// 连续寻路次数
        /// </summary>
        private uint _nPathedCount = 0u;
        /// <summary>
        /// 寻路变量
        /// </summary>
        private NavMeshAgent _pNavMeshAgent;
        /// <summary>
        /// Key into PlayerDataMgr and the filter for most event handlers; it must be set before
        /// Start, because create looks up skills, AI and the HP bar with it.
        /// </summary>
        public int idPlayer
        {
            get
            {
                return _idPlayer;
            }

            set
            {
                _idPlayer = value;
            }
        }

        public EBattlePlayerType PlayerType
        {
            get
            {
                return _ePlayerType;
            }

            set
            {
                _ePlayerType = value;
            }
        }

        public GameObject objPlayerModel
        {
            get
            {
                return _objModel;
            }
        }

        public player.Model ModelData
        {
            get
            {
                return _objModelData;
            }

            set
            {
                _objModelData = value;
            }
        }

        /// <summary>
        /// Null until addHPBarObject creates its own HPBar child; it stays null when a child with
        /// that name already existed, because the field is then never assigned.
        /// </summary>
        public Transform HPBarPoint
        {
            get
            {
                return (null != _objHPBar) ? _objHPBar.transform : null;
            }
        }

        public Transform DynNumberPoint
        {
            get
            {
                return (null != _objNumber) ? _objNumber.transform : null;
            }
        }

        public EBattlePlayerActionState ActionState
        {
            get
            {
                return _eActionState;
            }

            // Entering idle or running ends any cast, so the last cast skill id is cleared.
            // Interrupt and backswing lookups then find no skill.
            set
            {
                if (EBattlePlayerActionState.eIdle == value || EBattlePlayerActionState.eRunning == value)
                {
                    _idSkillLastCast = 0;
                }
                _eActionState = value;
            }
        }

        /// <summary>
        /// Speed is base × ratio. For example, a monster with ratio 0.8 moves at 5 × 0.8 = 4. The
        /// setter stores a ratio, so assigning MoveSpeed = 2 makes the getter return 5 × 2 = 10,
        /// not 2.
        /// </summary>
        public float MoveSpeed
        {
            get
            {
                float fMoveSpeed = 0;
                fMoveSpeed = OBJ_NORMAL_HERO_WALK_SPEED;
                if (_ePlayerType == EBattlePlayerType.eSummoned ||
                    _ePlayerType == EBattlePlayerType.eMonster ||
                    _ePlayerType == EBattlePlayerType.eBoss)
                {
                    fMoveSpeed = OBJ_MONSTER_WALK_SPEED;
                }
                return fMoveSpeed * _fMoveSpeed;
            }
            set
            {
                _fMoveSpeed = value;
            }
        }

        public float MoveSpeedRatio
        {
            get
            {
                return _fMoveSpeed;
            }
        }
        
        public float Scale
        {
            get
            {
                return _fScale;
            }

            set
            {
                _fScale = value;
            }
        }

        public bool Dead
        {
            get
            {
                return _bDead;
            }
        }

        public int idSkillLastCast
        {
            get
            {
                return _idSkillLastCast;
            }

            set
            {
                _idSkillLastCast = value;
            }
        }

        public int idMaster
        {
            get
            {
                return _idMaster;
            }

            set
            {
                _idMaster = value;
            }
        }

        /// <summary>
        /// Reading this property returns the current count and then increments it, so every read
        /// changes it: the first read gives 0, the next gives 1, and so on.
        /// </summary>
        public uint PathedCount
        {
            get
            {
                return _nPathedCount++;
            }
        }

        public NavMeshAgent NavAgent
        {
            get
            {
                return _pNavMeshAgent;
            }
        }

        /// <summary>
        /// While true, runToTargetPlayer and runToTargetPosition set the agent speed to 1.3 ×
        /// MoveSpeed (5 becomes 6.5); assaultToTarget and the move-speed event ignore it.
        /// </summary>
        public bool ZeroNav
        {
            get
            {
                return _bZeroNav;
            }

            set
            {
                _bZeroNav = value;
            }
        }

        /// <summary>
        /// Destination checked and chased by IsArrivePos2.
        /// </summary>
        public Vector3 Vector3Pos2 { get; set; }

        public double LastHurtTimes { get; set; } = 0;

        public void setNormalMat()
        {
        }

        /// <summary>
        /// Reuses an existing NavMeshAgent or adds one, then overwrites all its settings. The speed
        /// of 4 only holds until a move method writes MoveSpeed into it. With autoRepath off, each
        /// move call computes its own path instead of relying on the agent to recompute it.
        /// </summary>
        private void addNavMeshAgent()
        {
            // 动态添加组件
            _pNavMeshAgent = gameObject.GetComponent<NavMeshAgent>();
            if (_pNavMeshAgent == null)
            {
                _pNavMeshAgent = gameObject.AddComponent<NavMeshAgent>();
            }

            _pNavMeshAgent.baseOffset = -0.02f;      // Base offset； 角色模型基础高度与Y轴位置的偏差
            _pNavMeshAgent.radius = 0.8f;           // 半径，该角色挤开其他角色时的半径值，与障碍物的最小距离，0.0 -> + inf
            _pNavMeshAgent.height = 2.5f;           // 角色身高值，0.0 -> + inf
            _pNavMeshAgent.acceleration = 500f;     // 加速度，由正常速度达到想到恒定值所用的时间（主公加速度：65~95）
            _pNavMeshAgent.speed = 4f;              // 移动速度，只有到了起手攻击选择时，才取到MoveSpeed（主公：4~8）
            _pNavMeshAgent.angularSpeed = 720f;     // 角色在指向目标时的自旋转速度（主公角速度：1）
            _pNavMeshAgent.stoppingDistance = 0.1f; // 到达目标点的距离（主公终点：0.02~0.06）
            _pNavMeshAgent.autoBraking = true;      // 一旦角色到达指定目标点，会自动降低速度
            _pNavMeshAgent.autoRepath = false;      // 当无法抵达指定目标时，路线会自动更新 
            _pNavMeshAgent.updatePosition = true;   // 角色移动会过程中，他的Transfrom的坐标值会随之改变，确保角色按照算出来的路线走
            _pNavMeshAgent.updateRotation = true;   // 角色移动会过程中，他的Transfrom的旋转会随之改变，确保角色按照算出来的路线走
        }

        /// <summary>
        /// Creates a Collider child with a BoxCollider whose size and center getColliderData fills
        /// by ref from the model's nColliderType, plus a Rigidbody.
        /// </summary>
        private void addColliderAndRigid()
        {
            GameObject objFind = this.transform.Find(OBJ_NAME_COLLIDER)?.gameObject;
            if (objFind)
            {
                return;
            }
            _objCollider = new GameObject(OBJ_NAME_COLLIDER);
            if (_objCollider != null)
            {
                _objCollider.name = OBJ_NAME_COLLIDER;
                _objCollider.transform.parent = this.transform;
                _objCollider.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
                // The collider takes this object's layer, so layer-based collision and raycast
                // filtering treat it like the unit itself.
                _objCollider.layer = transform.gameObject.layer;
                BoxCollider boxCollider = _objCollider.AddComponent<BoxCollider>();

                // Needs _objModelData and its ModelData to be set; create guarantees this only
                // when the caller has set ModelData.
                int nType = _objModelData.ModelData.nColliderType;
                Vector3 size = new Vector3(0f, 0f, 0f);
                Vector3 center = new Vector3(0f, 0f, 0f);
                getColliderData(nType, ref size, ref center);

                #region 碰撞体大小
                if (boxCollider)
                {
                    boxCollider.center = center;
                    boxCollider.size = size;
                }
                #endregion

                // Unity reports collisions only if one side has a Rigidbody; with isKinematic true
                // and no gravity, physics never moves it and it follows the parent transform.
                Rigidbody rigidBody = _objCollider.AddComponent<Rigidbody>();
                if (rigidBody)
                {
                    rigidBody.useGravity = false;
                    rigidBody.isKinematic = true;
                }
            }
        }

        /// <summary>
        /// For each skill uuid in the player's SkillList, it resolves a behaviour class name from
        /// the hero type and skill type and adds that class as a component. It then gives the
        /// component its uuid, data keyed by shape id and skill type, and its effect objects.
        /// Skills with no dynamic object or an empty class name get no component, and a missing
        /// player record adds nothing.
        /// </summary>
        private void addSkillBehaviours()
        {
            Battle3DManager battleMgr = Singleton<Battle3DManager>.getInstance();
            battleServer.player.PlayerDataBase pPlayerData = battleMgr.PlayerDataMgr.getPlayerData(_idPlayer);

            if (null == pPlayerData)
            {
                return;
            }

            int uuidSkill = 0; 
            for (int i = 0; i < pPlayerData.SkillList.Count; i++)
            {
                uuidSkill = pPlayerData.SkillList[i];
                battleServer.skill.SkillDynamicObject pSkillDynamicObject = battleMgr.SkillDynDataMgr.getSkillDynObj(uuidSkill);
                if (null == pSkillDynamicObject)
                {
                    continue;
                }
                string sSkillBaseActionName = battleMgr.SkillBehaviourMgr2.GetTemplateClass(pPlayerData.heroType.ToString(), pSkillDynamicObject.idSkillType.ToString());

                if (!string.IsNullOrEmpty(sSkillBaseActionName))
                {
                    // With throwOnError true, an unresolvable name throws here, which aborts the
                    // rest of create (HP bar, number, AI and shadow). The name is resolved in the
                    // battleClient.skillBehaviour namespace of the calling assembly.
                    Type actionTypeInfo = Type.GetType("battleClient.skillBehaviour." + sSkillBaseActionName, true);
                    // If the resolved type does not derive from SkillBehaviourBase, the cast gives
                    // null and the uuid and initialization steps are skipped.
                    skillBehaviour.SkillBehaviourBase classSkillBehaviourBase = this.gameObject.AddComponent(actionTypeInfo) as skillBehaviour.SkillBehaviourBase;
                    if (classSkillBehaviourBase != null)
                    {
                        classSkillBehaviourBase.UUIDSkill = uuidSkill;
                        Singleton<Battle3DManager>.getInstance().SkillBehaviourMgr2.InitObjectData(classSkillBehaviourBase, pPlayerData.idShape.ToString(), pSkillDynamicObject.idSkillType.ToString());
                        classSkillBehaviourBase.initSkillEffectObjects();
                    }
                }
            }
        }

        /// <summary>
        /// Places the HP bar anchor at the collider's world-space bounds height, e.g. a 2.5-high
        /// box gives local y 2.5. It relies on create running addColliderAndRigid first; without a
        /// collider the anchor stays at the local origin.
        /// </summary>
        protected virtual void addHPBarObject()
        {
            GameObject objFind = this.transform.Find(OBJ_NAME_HPBAR)?.gameObject;
            if (objFind)
            {
                return;
            }
            _objHPBar = new GameObject(OBJ_NAME_HPBAR);
            _objHPBar.transform.parent = this.transform;
            if (_objCollider != null)
            {
                BoxCollider boxCollider = _objCollider.GetComponent<BoxCollider>();
                _objHPBar.transform.localPosition = new UnityEngine.Vector3(0f, boxCollider.bounds.size.y, 0f);
            }
            // The HP manager is asked for a bar only after the anchor exists, so HPBarPoint can
            // already return it.
            Singleton<Battle3DHPManager>.getInstance().RoleWantHP(_idPlayer);
        }
        
        /// <summary>
        /// Same pattern as the HP bar, but at half the collider height: a 2.5-high box puts the
        /// number anchor at local y 1.25.
        /// </summary>
        private void addNumberObject()
        {
            GameObject objFind = this.transform.Find(OBJ_NAME_NUMBER)?.gameObject;
            if (objFind)
            {
                return;
            }
            _objNumber = new GameObject(OBJ_NAME_NUMBER);
            _objNumber.transform.parent = this.transform;
            if (_objCollider != null)
            {
                BoxCollider boxCollider = _objCollider.GetComponent<BoxCollider>();
                _objNumber.transform.localPosition = new UnityEngine.Vector3(0f, boxCollider.bounds.size.y / 2, 0f);
            }
        }

        /// <summary>
        /// Loads the Shadow prefab and instantiates it under the model's bp_root point, so it
        /// follows the model. A missing prefab leaves _objShadow null, which the death handler
        /// checks for.
        /// </summary>
        private void addShadowObject()
        {
            GameObject objFind = this.transform.Find(OBJ_NAME_SHADOW)?.gameObject;
            if (objFind)
            {
                return;
            }
            GameObject obj = Singleton<AssetManager>.getInstance().loadPrefab("Prefabs/Shadow", true);
            if (null == obj)
            {
                return;
            }

            // getBp needs _objModelData, so this helper must run after the model is attached in
            // create.
            _objShadow = GameObject.Instantiate(obj, _objModelData.getBp("bp_root"));
            _objShadow.transform.name = OBJ_NAME_SHADOW;

            _objShadow.transform.localPosition = Vector3.zero;
            _objShadow.transform.localEulerAngles = Vector3.zero;
            _objShadow.transform.localScale = Vector3.one * 0.15f;
            _objShadow.layer = gameObject.layer;//影子用基类层次
        }

        /// <summary>
        /// Setup order matters. The model is attached first because several steps read it. The
        /// collider comes before the HP bar and number anchors because they read its bounds. The
        /// shadow needs the model's bp_root.
        /// </summary>
        private void create()
        {
            _objModel = _objModelData.ModelRootObj;
            _objModel.name = OBJ_NAME_MODEL;
            // SetParent keeps the world pose by default, so the two lines below reset the local
            // rotation and position to sit the model exactly on this object.
            _objModel.transform.SetParent(this.transform); // 方便模型移动后的寻址
            _objModel.transform.localRotation = Quaternion.Euler(new UnityEngine.Vector3(0f, 0f, 0f));
            _objModel.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
            // Applies this object's layer to every child of the model, not just its root.
            UtilTools.SetLayerRecursive(_objModel, gameObject.layer);
            // Applies any attack speed ratio set before Start.
            _objModelData.setAnimationSpeed((int)EBattlePlayerActionState.eAttack, _fNormalAtkSpeed);
 
            setNormalMat();
            addNavMeshAgent();                                  // 添加NavMeshAgent组件
            addColliderAndRigid();                              // 添加碰撞体和刚体组件 
            addSkillBehaviours();                               // 添加技能逻辑行为组件
            addHPBarObject();                                   // 添加血条挂点,同时向hp管理器请求血条
            addNumberObject(); // 添加数值
            addAIController();
            addShadowObject();

        }

        /// <summary>
        /// 寻敌追杀
        /// </summary>
        /// <param name="idTarget"></param>
        /// <param name="fDis"></param>
        public void runToTargetPlayer(int idTarget, float fDis = 0f)
        {
            // Checks run in order: move ratio, agent enabled, canMove, target transform, target
            // controller, then distance. Any failed check leaves the agent and state untouched.
            if (LocalMathf.Approximately(_fMoveSpeed, 0f))
            {
                return;         // 设置移动速度，硬直时，不方便直接赋值为0
            }
            if (null == _pNavMeshAgent || !_pNavMeshAgent.enabled)
            {
                return;
            }
            battleServer.player.PlayerDataBase playerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
            // A missing player record does not block movement; only a record whose canMove returns
            // false does.
            if (playerData != null && !playerData.canMove())
            {
                return;
            }
            Transform trans = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
            if(null == trans)
            {
                return;
            }
            BattlePlayerController playerController = trans.gameObject.GetComponent<BattlePlayerController>();
            if (null == playerController)
            {
                return;
            }

            float fDisCurrent = Vector3.Distance(trans.position, this.transform.position);
            // Already within fDis of the target: no new path. With the default fDis of 0, this
            // returns only when the positions coincide exactly.
            if (fDisCurrent <= fDis)
            {
                return;
            }

            NavMeshPath navMeshPath = new NavMeshPath();
            if (_bZeroNav)
            {
                _pNavMeshAgent.speed = MoveSpeed * 1.3f;                    // 化零为整
            }
            else
            {
                _pNavMeshAgent.speed = MoveSpeed;
            }
            // The path is computed to the target's own position; the loop below then chooses where
            // on that path to stop.
            _pNavMeshAgent.CalculatePath(trans.position, navMeshPath);

            if (navMeshPath.corners.Length > 0)
            {
                float fDisLast = 0f;
                // 把当前位置最近的且满足攻击范围之内的坐标点认为是最好的寻路目标点
                foreach (var corner in navMeshPath.corners)
                {
                    float fCurrentDis = Vector3.Distance(trans.position, corner);
                    // Keeps the corner farthest from the target that still lies within fDis. For
                    // example, with fDis 3 and corners at 10, 5, 2.5 and 0.4 from the target, 2.5
                    // wins. A corner at distance 0 never qualifies, because the comparison is
                    // strictly greater than fDisLast.
                    if (fCurrentDis <= fDis && fCurrentDis > fDisLast)
                    {
                        fDisLast = fCurrentDis;
                        _vecCurTargetPosition = corner;
                    }
                }

                // fDisLast stays 0 when no corner qualified; then nothing moves and
                // _vecCurTargetPosition keeps its old value.
                if (fDisLast > 0)
                {
                    _pNavMeshAgent.SetDestination(_vecCurTargetPosition);
                    _pNavMeshAgent.isStopped = false;

                    if (null != _objModelData)
                    {
                        // During eSkilling or eSkillMoving the agent still moves, but the
                        // animation and state stay with the skill.
                        if (ActionState != EBattlePlayerActionState.eSkilling && ActionState != EBattlePlayerActionState.eSkillMoving)
                        {
                            _objModelData.playAnimation((int)EBattlePlayerActionState.eRunning, WrapMode.Loop, 1f, 0.3f);
                            // Going through the property also clears _idSkillLastCast.
                            ActionState = EBattlePlayerActionState.eRunning;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves toward a point, stopping fDis short along the straight line from the current
        /// position. Unlike runToTargetPlayer, it sets the running state before any path exists,
        /// and it can end a skill that is in backswing.
        /// </summary>
        public void runToTargetPosition(Vector3 v3TargetPosition, float fDis = 0f)
        {
            if (LocalMathf.Approximately(_fMoveSpeed, 0f))
            {
                return;         // 设置移动速度，硬直时，不方便直接赋值为0
            }
            if (null == _pNavMeshAgent || !_pNavMeshAgent.enabled)
            {
                return;
            }
            battleServer.player.PlayerDataBase playerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
            if (playerData != null && !playerData.canMove())
            {
                return;
            }
            // v3TargetPosition 变为移动位置，优化后位置
            Vector3 v3ToTarget = v3TargetPosition - this.transform.position;
            // Example: at (0,0,0) with target (10,0,0) and fDis 2, the offset is (2,0,0), so the
            // goal becomes (8,0,0). Unity's Vector3.Normalize returns zero for a near-zero vector,
            // so standing on the target gives no offset.
            Vector3 v3StopOffset = fDis * Vector3.Normalize(v3ToTarget);
            v3TargetPosition -= v3StopOffset;

            _vecCurTargetPosition = v3TargetPosition;

            if (ActionState != EBattlePlayerActionState.eSkilling && ActionState != EBattlePlayerActionState.eSkillMoving)
            {
                // This assignment clears _idSkillLastCast through the setter, so the backswing
                // lookup below can only find a skill when the state was eSkilling or eSkillMoving.
                ActionState = EBattlePlayerActionState.eRunning;
            }
    
            skillBehaviour.SkillBehaviourBase skillBehaviour = Singleton<Battle3DManager>.getInstance().SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(_idSkillLastCast);
            // 升级处理，只要是处于硬直阶段的技能就可以被结束掉
            if (null != skillBehaviour && skillBehaviour.ActionStage == ECastActionStage.eBackSwing)
            {
                // interruptCurrentSkill ends in standby, which sets eIdle and stops the agent. The
                // code below then restarts the agent, and because the state is no longer a skill
                // state, it also switches to the running animation.
                interruptCurrentSkill();
            }

            _pNavMeshAgent.speed = MoveSpeed;
            if (_bZeroNav)
            {
                _pNavMeshAgent.speed = MoveSpeed * 1.3f; // 化零为整，升级处理可能支持最后一跑
            }
            else
            {
                _pNavMeshAgent.speed = MoveSpeed;
            }
        
            // 要变为移动位置，应该先找到追杀敌人的xz平面上的单位方向向量，再向前推进攻击距离，变为移动位置，然后再根据障碍物来处理，获得最终寻址点
            NavMeshPath navMeshPath = new NavMeshPath();
            // If this finds no corners, nothing below runs, but the running state set above
            // remains.
            _pNavMeshAgent.CalculatePath(v3TargetPosition, navMeshPath);
            if (navMeshPath.corners.Length > 0)
            {
                // Sentinel: any corner closer than 99999 replaces it, so the first corner always
                // wins the first comparison.
                float fDis2 = 99999f;
                // 距离最近的xz平面上的格子点
                foreach (var item in navMeshPath.corners)
                {
                    // Picks the corner closest to the shortened goal, normally the path's end
                    // point.
                    float fCurrentDis = Vector3.Distance(v3TargetPosition, item);
                    if (fCurrentDis < fDis2)
                    {
                        fDis2 = fCurrentDis;
                        _vecCurTargetPosition = item;
                    }
                }

                _pNavMeshAgent.SetDestination(_vecCurTargetPosition);
                _pNavMeshAgent.isStopped = false;

                if (null != _objModelData)
                {
                    if (ActionState != EBattlePlayerActionState.eSkilling && ActionState != EBattlePlayerActionState.eSkillMoving)
                    {
                        _objModelData.playAnimation((int)EBattlePlayerActionState.eRunning, WrapMode.Loop, 1f, 0.3f);
                        ActionState = EBattlePlayerActionState.eRunning;
                    }
                }
            }
        }
        
        /// <summary>
        /// Within 0.3 of Vector3Pos2 (measured from the model root) it plays idle and returns true;
        /// otherwise it issues another runToTargetPosition and returns false. For example, 0.25
        /// away returns true. With no model, it returns true at once.
        /// </summary>
        public bool IsArrivePos2()
        {
            if (ModelData != null && ModelData.ModelRootObj != null)
            {

                if (Vector3.Distance(ModelData.ModelRootObj.transform.position, Vector3Pos2) <= 0.3f)
                {
                    _objModelData.playAnimation((int)EBattlePlayerActionState.eIdle, WrapMode.Loop, 1f, 0.3f);
                    return true;
                }

                runToTargetPosition(Vector3Pos2);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 控制当前施法技能终点位置为攻击到目标时，不穿桢方法
        /// </summary>
        /// <param name="v3TargetPosition"></param>
        /// <param name="fDis"></param>
        public void assaultToTarget(Vector3 v3TargetPosition, float fDis = 0f)
        {
            // Only valid in a skill state. It logs an error otherwise and returns. It skips the
            // move-ratio and canMove checks, computes no path and does not change isStopped or the
            // animation.
            if (ActionState != EBattlePlayerActionState.eSkilling && ActionState != EBattlePlayerActionState.eSkillMoving)
            {
                LogSys.LogError("非施法不可调用此接口！");
                return;
            }
            if (null == _pNavMeshAgent || !_pNavMeshAgent.enabled)
            {
                return;
            }
            Vector3 v3ToTarget = v3TargetPosition - this.transform.position;
            Vector3 v3StopOffset = fDis * Vector3.Normalize(v3ToTarget);
            // Same stop-short offset as runToTargetPosition: target (10,0,0) with fDis 2 from the
            // origin gives (8,0,0).
            _vecCurTargetPosition = v3TargetPosition - v3StopOffset;

            _pNavMeshAgent.speed = MoveSpeed;

            _pNavMeshAgent.SetDestination(_vecCurTargetPosition);
        }

        /// <summary>
        /// 设置目标移动位置，根据NavMeshAgent算法计算出最佳落足点
        /// 预计算，主要用于多段冲刺时，找出真正的最后的落足点
        /// </summary>
        /// <param name="v3ExpectPosition"></param>
        /// <returns></returns>
        public Vector3 getValidFootholdPosition(Vector3 v3ExpectPosition)
        {
            // Returns the end of the computed path, which may be a partial path. It returns the
            // current position when the ratio is <= 0, no agent component exists, the unit is dead
            // or the path has no corners. The agent is fetched with GetComponent on each call, and
            // its enabled state is not checked.
            if (_fMoveSpeed <= 0f)
            {
                return this.transform.position;     // 给定寻路位置，出于各种原因无法达到，主动调用停止计算，返回原位置
            }
            NavMeshAgent pNav = GetComponent<NavMeshAgent>();
            if (null != pNav && !_bDead)
            {
                NavMeshPath pNavPath = new NavMeshPath();
                pNav.CalculatePath(v3ExpectPosition, pNavPath);
                if (pNavPath.corners.Length > 0)
                {
                    return pNavPath.corners[pNavPath.corners.Length - 1];
                }
            }
            return this.transform.position;
        }

        /// <summary>
        /// Returns the expected position if a path to it can be computed. Otherwise it retries with
        /// goals pulled back toward this unit, and falls back to the current position once the
        /// pulled-back goal lies behind it.
        /// </summary>
        public Vector3 getValidFootholdPositionExpensive(Vector3 v3ExpectPosition, float fStopDistance = 0f)
        {
            if (_fMoveSpeed <= 0f)
            {
                return this.transform.position;     // 给定寻路位置，出于各种原因无法达到，主动调用停止计算，返回原位置
            }

            if (null == _pNavMeshAgent || !_pNavMeshAgent.enabled)
            {
                return this.transform.position;
            }

            if (_bDead)
            {
                return this.transform.position;
            }

            float fStoppingDistance = _pNavMeshAgent.stoppingDistance;
            Vector3 newDir = (v3ExpectPosition - this.transform.position).normalized;

            NavMeshPath navMeshPath = new NavMeshPath();
            bool ifCalculatePathSucceed = false;
            Vector3 targetPosition = v3ExpectPosition;

            int nTimes = 0;
            // 如果代价过大（难以寻址）那么采取一个新的终点，（40米到24米） ，如果连续寻址失败，那么终点在不断往新方向移动，这样可以寻址成功，当然新方向成功后，会返回原方向，保障合理的距离
            while ((ifCalculatePathSucceed = _pNavMeshAgent.CalculatePath(targetPosition, navMeshPath)) == false)
            {
                // The pull-back doubles on each failure: with stoppingDistance 0.1 the offsets are
                // 0.1, 0.2, 0.4, 0.8, and so on. For a goal 10 away, the eighth retry uses 12.8,
                // putting the goal 2.8 behind this unit.
                targetPosition = v3ExpectPosition - fStoppingDistance * newDir * Mathf.Pow(2, nTimes++);
                // 计算出目标点是否与当前方向反向，如果反向，说明需要远离目标点，那么有2种情况，一种是下一个可以走的路，远离会反向，那么就保持不动，
                // 一种是目标点本来就在自己背后，那也不应该走，所以一律相反方向， 返回当前位置不动，让他自己走到对的位置
                float fAngle = Vector3.Angle(targetPosition - this.transform.position, newDir);
                // A goal pulled past this unit points opposite newDir (angle 180), so the loop
                // stops and the unit stays in place.
                if (LocalMathf.Approximately(fAngle, 180f))
                {
                    targetPosition = this.transform.position;
                    break;
                }
            }
            return targetPosition;
        }

        /// <summary>
        /// Camp 1 gets the shared hero behaviour tree, and camp 2 the monster tree. Any other camp,
        /// or a missing AI center, gets a ClickToMove component. pPlayerData is dereferenced
        /// without a null check, so a player record must exist.
        /// </summary>
        private void addAIController()
        {
            battleServer.player.PlayerDataBase pPlayerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
            battleAI.AIOrderCenter pAICenter = Singleton<Battle3DManager>.getInstance().AICenter;
            // 是我方玩家，就使用默认统一的AI树结构
            if (pAICenter && pPlayerData.UserCamp == EUserCamp.eCamp1)
            {
                pAICenter.constructHeroCommonAIBehaviourTree(pPlayerData);
            }
            else if (pAICenter && pPlayerData.UserCamp == EUserCamp.eCamp2)
            {
                pAICenter.constructMonsterCommonAIBehaviourTree(pPlayerData);
            }
            else
            {
                // 为了提供人为的控制方法，挂载ClickToMove，测试代码，随便挂载的
                gameObject.AddComponent<ClickToMove>();
            }
        }

        /// <summary>
        /// Called on death so the AI center stops issuing orders for this id.
        /// </summary>
        private void delAIController()
        {
            battleAI.AIOrderCenter pAICenter = Singleton<Battle3DManager>.getInstance().AICenter;
            if (pAICenter)
            {
                pAICenter.removeFromAIOrderCenter(_idPlayer);
            }
        }

        /// <summary>
        /// Pauses or resumes this unit's AI in the AI center; BATTLE_END uses it to switch the AI
        /// off.
        /// </summary>
        private void setAIActive(bool bValue)
        {
            battleAI.AIOrderCenter pAICenter = Singleton<Battle3DManager>.getInstance().AICenter;
            if (pAICenter)
            {
                pAICenter.setPlayerAIActive(_idPlayer, bValue);
            }
        }

        /// <summary>
        /// Stops every skill in the player's list, whether or not it is casting, then goes to
        /// standby. standby runs even when the player record is missing.
        /// </summary>
        public void interruptAllSkills()
        {
            Battle3DManager pBattle3DMgr = Singleton<Battle3DManager>.getInstance();
            var pPlayerData = pBattle3DMgr.PlayerDataMgr.getPlayerData(_idPlayer);
            if (pPlayerData != null)
            {
                // 不能用_idSkillLastCast，里面没有动态的中断专门记录的机制，会导致【千里驰轆】技能冷却中的bug
                int[] skillIds = pPlayerData.SkillList.ToArray();

                int nSkillId = 0;
                for (int i=0;i< skillIds.Length;i++)
                {
                    nSkillId = skillIds[i];
                    skillBehaviour.SkillBehaviourBase pSkillBehaviour = pBattle3DMgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(nSkillId);
                    // 1.第一步，停止所有协程，每个技能有不少持续动作的协程，使用中断协程后续动作，会导致关键行为call back的丢失
                    if (pSkillBehaviour != null)
                    {
                        // 停止技能音效
                        interruptSkillSound(nSkillId);

                        // These calls stop coroutines and Invoke calls only on that skill's
                        // component, not on this controller.
                        pSkillBehaviour.StopAllCoroutines();
                        pSkillBehaviour.CancelInvoke();

                        // 2.第二步，通知Heat中断一些涉及的伤害和DEBUFF计算的中间状态，通知Jump中断计时
                        BattleEventArgs pBattleArgs = BattleEventArgs.GetOne();
                        pBattleArgs.iData1 = nSkillId;
                        // Each skill gets its own SKILL_INTERRUPT event carrying its uuid in
                        // iData1, taken from the BattleEventArgs pool.
                        BattleEventsManager.CallEvent(BattleEventID.SKILL_INTERRUPT, pBattleArgs, true);
                    }
                }
            }

            standby();
        }

        /// <summary>
        /// 目前只能根据自身状态调用，不能使用特定的skillTemplate
        /// </summary>
        public void interruptCurrentSkill()
        {
            // Same steps as interruptAllSkills, but only for _idSkillLastCast. Because standby
            // then sets eIdle and the setter clears that id, a second call has no skill to stop.
            Battle3DManager pBattle3DMgr = Singleton<Battle3DManager>.getInstance();
            var pPlayerData = pBattle3DMgr.PlayerDataMgr.getPlayerData(_idPlayer);
            if (pPlayerData != null)
            {
                skillBehaviour.SkillBehaviourBase pSkillBehaviour = pBattle3DMgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(_idSkillLastCast);
                if (pSkillBehaviour != null)
                {
                    // 停止技能音效
                    interruptSkillSound(_idSkillLastCast);

                    pSkillBehaviour.StopAllCoroutines();
                    pSkillBehaviour.CancelInvoke();

                    // 2.第二步，通知Heat中断一些涉及的伤害和DEBUFF计算的中间状态，通知Jump中断计时
                    BattleEventArgs pBattleArgs = BattleEventArgs.GetOne();
                    pBattleArgs.iData1 = _idSkillLastCast;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_INTERRUPT, pBattleArgs, true);
                }
            }
            standby();
        }

        private void interruptSkillSound(int uuidSkill)
        {

        }

        /// <summary>
        /// The model is built by UtilTools.CreateModel at the current position with scale 1;
        /// onCreateNewShapeCallback swaps it in.
        /// </summary>
        public void changeShape(int idNewShape)
        {
            UtilTools.CreateModel(idNewShape.ToString(), this.transform.position, 1f, onCreateNewShapeCallback);
        }

        /// <summary>
        /// Rebuilds from _idModel; calling ToString on a string returns the same text.
        /// </summary>
        public void restoreShape()
        {
            UtilTools.CreateModel(_idModel.ToString(), this.transform.position, 1f, onCreateNewShapeCallback);
        }

        /// <summary>
        /// Tears down the old model and attaches the new one with the same local pose as create,
        /// plus _fScale. Heroes get the outline shader with width 0.0025, and a dead unit is put
        /// straight into its death animation. Only these steps are done here; the other setup from
        /// create is not repeated.
        /// </summary>
        private void onCreateNewShapeCallback(player.Model pModelObject)
        {
            // 注意这里，destroy时会destroy子物体，那么m_pModel也就destroy了，
            // 因为m_pModel是ModelRootObj的指针，所以并不会为空，而是指定一个为空的地址，就map的erase(xx_iter)方法而言，
            // 并不影响，需要手动置空m_pModel
            if (_objModelData != null)
            {
                _objModelData.destroy();
            }
            // DestroyImmediate removes the old root at once, so two children named Model never
            // exist at the same time.
            DestroyImmediate(_objModel);
            pModelObject.createModel();
            _objModel = pModelObject.ModelRootObj;
            _objModel.name = OBJ_NAME_MODEL;
            _objModel.transform.parent = this.transform;
            _objModel.transform.localRotation = Quaternion.Euler(new UnityEngine.Vector3(0f, 0f, 0f));
            _objModel.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
            _objModel.transform.localScale = new Vector3(_fScale, _fScale, _fScale);
            _objModelData = pModelObject;// 注意这里，最后一步一定要生成新的ModelObject赋值到m_pObjectModelData上，否则听的就是旧的ModelName了，因为这是ActionSystem类的一个变量
            if (_ePlayerType == EBattlePlayerType.eHero)
            {
                Shader shader = Shader.Find("Custom/Outline");
                _objModelData.setShader(shader);

                foreach (SkinnedMeshRenderer s in _objModel.GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    foreach (var material in s.materials)
                    {
                        material.SetFloat("_Outline", 0.0025f);
                    }
                }
            }
            if (_bDead == true)
            {
                _objModelData.playAnimation((int)EBattlePlayerActionState.eDead, WrapMode.Once, 1f, 0.3f);
            }
        }

        /// <summary>
        /// Passes this unit's id so the manager measures from it. By default, any player type and a
        /// search range of 9999 are used.
        /// </summary>
        public int getNearestTargetPlayer(ETargetSelectType eTargetSelect, EBattlePlayerType ePlayerType = EBattlePlayerType.eNone, float fMinDis = 9999f)
        {
            int idTargetPlayer = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getNearestTargetPlayer(this._idPlayer, eTargetSelect, ePlayerType, fMinDis);
            return idTargetPlayer;
        }

        public int[] getTargetWithCustomerCondition(Func<int, bool> condition)
        {
            return Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getTargetWithCustomerCondition(condition);
        }

        public int getNearestTargetInSector(ETargetSelectType eTargetSelect, EBattlePlayerType ePlayerType = EBattlePlayerType.eNone, float fRadius = 9999f, float fAngle = 360f)
        {
            // 获取当前扇形范围内最近的符合取值要求的玩家
            int idTargetPlayer = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getNearestTargetInSector(this._idPlayer, eTargetSelect, ePlayerType, fRadius, fAngle);
            return idTargetPlayer;
        }

        /// <summary>
        /// Replaces the ratio rather than scaling it, and applies the same value to the running
        /// animation speed. Without model data, even the ratio is not stored. The agent speed
        /// changes only on the next move call.
        /// </summary>
        public void setMoveSpeedRatio(float fSpeed)
        {
            if (null != _objModelData)
            {
                _fMoveSpeed = fSpeed;

                _objModelData.setAnimationSpeed((int)EBattlePlayerActionState.eRunning, fSpeed);
            }
        }
        /// <summary>
        /// Multiplies, so calls compound: 1 × 1.5 = 1.5, then × 0.5 = 0.75. The value is stored
        /// even without a model and applied to the attack animation later.
        /// </summary>
        public void setNormalAttackSpeedRatio(float fSpeed)
        {
            _fNormalAtkSpeed *= fSpeed;
            if (_objModelData != null)
            {
                _objModelData.setAnimationSpeed((int)EBattlePlayerActionState.eAttack, _fNormalAtkSpeed);
            }
        }

        public void animationPause(bool pause)
        {
            if (_objModelData != null)
            {
                _objModelData.pauseAnimation(pause);
            }
        }

        /// <summary>
        /// Plays idle and stops the agent only while alive. Setting isStopped is only valid on an
        /// agent placed on a NavMesh, hence the isOnNavMesh check. Passing false keeps the current
        /// action state and therefore _idSkillLastCast.
        /// </summary>
        public void standby(bool bResetAction=true)
        {
            if(_objModelData != null && !_bDead)
            {                
                _objModelData.idle();
            }

            if (_pNavMeshAgent != null && _pNavMeshAgent.isOnNavMesh && !_bDead)
            {
                _pNavMeshAgent.isStopped = true;
            }

            if (bResetAction)
            {
                ActionState = EBattlePlayerActionState.eIdle;
            }
        }

        /// <summary>
        /// Dead units do nothing. Otherwise all skills are stopped, a looping idle is played and
        /// the HP bar is hidden.
        /// </summary>
        public void celebrateVictory()
        {
            if (_bDead)
            {
                return;
            }

            interruptAllSkills();
            if (null != _objModelData)
            {
                _objModelData.playAnimation((int)EBattlePlayerActionState.eIdle, WrapMode.Loop, 1f, 0.3f);
            }
            if (null != _pNavMeshAgent && _pNavMeshAgent.isOnNavMesh)
            {
                _pNavMeshAgent.isStopped = true;
            }
            ActionState = EBattlePlayerActionState.eIdle;
            setHpBarVisible(false);               //  隐藏hp
        }

        public void LookAt(Transform target)
        {
            if (target == null)
            {
                LogSys.LogWarning("look at target is null ");
                return;
            }
            LookAt(target.position);
        }

        /// <summary>
        /// Uses this unit's own height for the look point, so it only turns around the vertical
        /// axis and never tilts toward a higher or lower target.
        /// </summary>
        public void LookAt(Vector3 position)
        {
            transform.LookAt(new Vector3(position.x, transform.position.y, position.z));
        }

        public void hideModel(bool bHide)
        {
            if(null == _objModel)
            {
                return;
            }
            // Toggles only the model root; the collider, agent and anchors stay active.
            _objModel.SetActive(!bHide);
        }

        /// <summary>
        /// Switches to the SelfEmission shader and tints every material with the RGB (8, 40, 114)
        /// scaled from 0–255 to 0–1. Renderer.materials gives per-renderer instances, so shared
        /// material assets are not changed.
        /// </summary>
        public void setGhostMat()
        {
            Shader shader = Shader.Find("Custom/SelfEmission");
            _objModelData.setShader(shader);

            foreach (SkinnedMeshRenderer s in _objModel.GetComponentsInChildren<SkinnedMeshRenderer>())
            {
                foreach (var material in s.materials)
                {
                    material.SetVector("_Color", new Vector4(8f / 255f, 40f / 255f, 114f / 255f, 1f));
                }
            }

        }

        public void setHpBarVisible(bool bVisible)
        {
        }

        /// <summary>
        /// iData1 holds the id of the unit that died. A summoned unit also reacts to its master's
        /// death. A unit already marked dead ignores further deaths.
        /// </summary>
        private void onPlayerDeadEventHandle(BattleEventArgs args)
        {
            int idPlayer = args.iData1;
            if(_bDead)
            {
                return;

            }

            if (_ePlayerType == EBattlePlayerType.eSummoned)
            {
                if (idMaster != idPlayer && _idPlayer != idPlayer)
                {
                    return;
                }
            }
            else
            {
                if (_idPlayer != idPlayer)
                {
                    return;
                }
            }

            var pPlayerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
            // With a resurrection skill, only the flag and the death animation change; the
            // collider, AI, agent and HP bar stay, and PLAYER_RESURRECTION later just clears the
            // flag.
            if (pPlayerData != null && pPlayerData.haveValidResurgenceSkill())
            {
                _bDead = true;
                _objModelData.playAnimation((int)EBattlePlayerActionState.eDead, WrapMode.Once, 1f, 0.3f);
                return;
            }

            if (_objModelData != null)
            {
                // Marking dead first makes the standby inside interruptAllSkills skip the idle
                // animation and the agent stop.
                _bDead = true;

                interruptAllSkills();

                if (_objShadow != null)
                {
                    _objShadow.SetActive(false);                //  影子不销毁，设置为隐藏
                }
                if (_objCollider != null)
                {
                    _objCollider.SetActive(false);
                }
                delAIController();

                if (null != _pNavMeshAgent)
                {
                    _pNavMeshAgent.enabled = false;
                }
            
                _objModelData.playAnimation((int)EBattlePlayerActionState.eDead, WrapMode.Once, 1f, 0.3f);
                Singleton<Battle3DHPManager>.getInstance().RemoveRoleHP(_idPlayer);
                // When pPlayerData is missing, eNone is reported as the camp so the removal still
                // runs.
                StartCoroutine(DestroyModel(_idPlayer,(int)(pPlayerData != null ? pPlayerData.UserCamp : EUserCamp.eNone)));
            }
        }

        /// <summary>
        /// Tells the Lua UI about the death with the camp as a string and the id, then gives the
        /// death animation 1.5 seconds before the manager removes the player. Unity stops this
        /// coroutine if the component is destroyed during the wait.
        /// </summary>
        private System.Collections.IEnumerator DestroyModel(int idPlayer,int eCamp)
        {
            UIManager.CallLuaFuncParam("Battle3DWin:PlayerDead",eCamp.ToString(),idPlayer);
            yield return new WaitForSeconds(1.5f);
            Singleton<Battle3DManager>.getInstance().removePlayer(idPlayer);
        }

        /// <summary>
        /// fData1 is a multiplier; setNormalAttackSpeedRatio compounds it into the attack animation
        /// speed.
        /// </summary>
        private void onPlayerAttackSpeedUpdateEventHandle(BattleEventArgs args)
        {
            int idPlayer = args.iData1;
            float fSpeed = args.fData1;
            if (_idPlayer != idPlayer)
            {
                return;
            }

            // 伤害计算链中可能会被移除，监听挂起
            setNormalAttackSpeedRatio(fSpeed);
        }

        /// <summary>
        /// Multiplies the ratio, unlike setMoveSpeedRatio. For example, 1 × 0.5 gives 0.5, so a
        /// hero's agent speed becomes 5 × 0.5 = 2.5 at once. The running animation speed and the
        /// ZeroNav boost are not applied here.
        /// </summary>
        private void onPlayerMoveSpeedUpdateEventHandle(BattleEventArgs args)
        {
            int idPlayer = args.iData1;
            float fSpeed = args.fData1;
            if (_idPlayer != idPlayer)
            {
                return;
            }
            _fMoveSpeed *= fSpeed;
            
            // 更改navimesh寻到时的速度
            if (_pNavMeshAgent != null)
            {
                _pNavMeshAgent.speed = MoveSpeed;
            }
        }

        /// <summary>
        /// No id filter: every living unit stops its agent and goes to eIdle, which also clears
        /// _idSkillLastCast. No skill is interrupted and no animation is played.
        /// </summary>
        private void onLastHitEventHandle(BattleEventArgs args)
        {
            if (_bDead)
            {
                return;     // 索引不能移除吗，否则会有访问空指针的错误
            }
            
            if (_pNavMeshAgent != null && _pNavMeshAgent.isOnNavMesh)
            {
                _pNavMeshAgent.isStopped = true;
            }

            ActionState = EBattlePlayerActionState.eIdle;
        }

        private void onInterruptPlayerCastingEventHandle(BattleEventArgs args)
        {
            int idPlayer = args.iData1;
            if (_idPlayer != idPlayer)
            {
                return;
            }

            interruptCurrentSkill();
        }

        /// <summary>
        /// No id filter: every controller switches off its own AI entry.
        /// </summary>
        private void onBattleEndEventHandle(BattleEventArgs args)
        {
            // 胜负已分，无需ai计算，屏蔽AI，减少性能开销
            setAIActive(false);
        }

        /// <summary>
        /// Reads the id from args.playerData rather than iData1. Only the dead flag is cleared; in
        /// the resurrection-skill branch of the death handler nothing else was disabled.
        /// </summary>
        private void onPlayerResurrectionEventHandle(BattleEventArgs args)
        {
            var pPlayerData = args.playerData;
            if (pPlayerData == null)
            {
                return;
            }
            int idPlayer = pPlayerData.idPlayer;
            if (idPlayer == _idPlayer)
            {
                _bDead = false;
            }
        }

        /// <summary>
        /// Each handler registered here must also be removed in unregisterBattleEvents, otherwise
        /// the event manager keeps calling into a destroyed component.
        /// </summary>
        private void registerBattleEvents()
        {
            BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DEAD, onPlayerDeadEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.ATTACK_SPEED_UPDATE, onPlayerAttackSpeedUpdateEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.MOVE_SPEED_UPDATE, onPlayerMoveSpeedUpdateEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.LAST_HIT, onLastHitEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, onInterruptPlayerCastingEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.BATTLE_END, onBattleEndEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_RESURRECTION, onPlayerResurrectionEventHandle);
        }

        private void unregisterBattleEvents()
        {
            BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_DEAD, onPlayerDeadEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.ATTACK_SPEED_UPDATE, onPlayerAttackSpeedUpdateEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.MOVE_SPEED_UPDATE, onPlayerMoveSpeedUpdateEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.LAST_HIT, onLastHitEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, onInterruptPlayerCastingEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.BATTLE_END, onBattleEndEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_RESURRECTION, onPlayerResurrectionEventHandle);
        }

        /// <summary>
        /// create runs before registration, so events raised during setup are not received.
        /// </summary>
        private void Start()
        {
            create();

            registerBattleEvents();
        }

        /// <summary>
        /// Mirrors registerBattleEvents.
        /// </summary>
        private void OnDestroy()
        {
            unregisterBattleEvents();
        }
    }
}
