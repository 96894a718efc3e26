namespace RenneFen
{
    /// <summary>
    /// Names and codes shared by the 2D battle and its scripts.
    /// </summary>
    public class ScriptManager
    {
        /// <summary>
        /// The hero armature's animation names.
        /// </summary>
        public class HeroAction
        {
            public const string Stand = "stand";
            public const string Attack = "attack";
        }

        /// <summary>
        /// How a bullet flies, as the bulletId given to CreateBullet; any other value hits at once.
        /// </summary>
        public class BulletMode
        {
            public const int Parabola = 1;
            public const int ShootingConstant = 2;
        }
    }
}
