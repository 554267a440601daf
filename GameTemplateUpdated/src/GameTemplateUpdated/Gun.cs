using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using YEngine;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A weapon (or shop item): its model and scene object, its pool of bullets and ammunition,
    /// how it fires, and what the shop shows and charges for it.
    /// </summary>
    public class Gun : SunburnObject
    {
        #region Firing
        public List<Bullet> lstbullet = new List<Bullet>();
        public float bulletSpeed;
        public bool isAutomatic;
        /// <summary>
        /// Seconds between shots while the trigger is held.
        /// </summary>
        public float fireInterVal;
        public CheckTime timer = new CheckTime();
        public bool isfired;
        public string soundName;
        public int totalbullets;
        public int totalmags;
        public int noOfRoundsPerBox;
        #endregion

        #region Shop
        public string Name;
        public string WeaponName;
        public string Info;
        public int GunIndex;
        public int GunPrice;
        public int AmmunoPrice;
        public bool IsBought;
        public bool isSelected;
        public Vector2 pos;
        public Texture2D texture;
        public Texture2D armTexture;
        public Texture2D tabTexture;
        public Texture2D armtab;
        public Texture2D currentGunTex;
        public Texture2D ammunoTex;
        #endregion
    }

    /// <summary>
    /// A bullet of a gun's pool: inactive until fired, then flying along its ray.
    /// </summary>
    public class Bullet : SunburnObject
    {
        public bool isActive;
        public Ray bulletRay;
    }
}
