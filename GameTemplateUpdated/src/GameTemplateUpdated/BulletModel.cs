namespace GameTemplateUpdated
{
    public enum BulletModelState
    {
        None
    }

    /// <summary>
    /// A projectile model and its state.
    /// </summary>
    public class BulletModel : SunburnObject
    {
        public BulletModelState state;
    }

    /// <summary>
    /// A thrown grenade.
    /// </summary>
    public class Grenade : BulletModel
    {
    }

    /// <summary>
    /// The laser gun's beam: while active, the ray it hits along.
    /// </summary>
    public class LaserBulletmodel : BulletModel
    {
        public bool isActiveforLaser;
        public Microsoft.Xna.Framework.Ray laserRay;
    }
}
