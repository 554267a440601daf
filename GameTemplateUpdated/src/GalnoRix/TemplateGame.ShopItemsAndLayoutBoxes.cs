/*
 * Builds the shop catalogue and loads collision layouts for several level plans.
 * LoadShoppingScreens fills five Gun entries: two are new objects and three come from the player's
 * weapon fields. It sets their prices, textures and screen positions, chained 160 units apart, and
 * appends them to static lists on Player. Each of the four layout loaders creates a fresh
 * LayoutPartInfo array on SceneEnv, stamps every slot with its own index, then gives each slot an
 * axis-aligned BoundingBox. Layout arrays are replaced on each call, while the shop lists are only
 * appended to, so every run of the shop loader adds five more entries.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTemplateUpdated;
using Microsoft.Xna.Framework.Media;
using YEngine;

namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Needs player to exist with its pistol, machineGun and missileLauncher fields set,
        /// because those three entries are read from it. Only the first entry's pos is an absolute
        /// coordinate, so moving it shifts the whole row.
        /// </summary>
        public void LoadShoppingScreens()
        {
            // A new Gun not read from the player; after this method it is reachable only through
            // Player.lstMachineItem.
            Gun torchBatteries = new Gun();
            torchBatteries.texture = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery_640");
            // Starts both bought and selected; it is the only one of the five entries built here
            // with isSelected true.
            torchBatteries.IsBought = true;
            torchBatteries.isSelected = true;
            torchBatteries.armTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery_640");
            torchBatteries.GunPrice = 200;
            torchBatteries.AmmunoPrice = 200;
            torchBatteries.WeaponName = "Torch Batteries";
            torchBatteries.Name = "Battery";
            // Absolute anchor of the row. Each later pos adds 160 to the previous x, giving x of
            // 222, 382, 542, 702 and 862, all at y 182.
            torchBatteries.pos = new Vector2(222, 182);
            torchBatteries.Info = "Max : 10";
            torchBatteries.GunIndex = 1;
            torchBatteries.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab1");
            torchBatteries.armtab = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery");
            torchBatteries.currentGunTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery");
            torchBatteries.ammunoTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery");


            // Second entry that does not come from the player; unlike torchBatteries, it starts
            // neither bought nor selected.
            Gun fireBomb = new Gun();
            fireBomb.texture = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball_640");
            fireBomb.IsBought = false;
            fireBomb.isSelected = false;
            fireBomb.armTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball_640");
            fireBomb.GunPrice = 200;
            fireBomb.AmmunoPrice = 200;
            fireBomb.WeaponName = "Fire Bomb";
            fireBomb.Name = "FireBomb";
            // Depends on torchBatteries.pos, so this must run after it is set. That puts the fire bomb
            // at (382, 182).
            fireBomb.pos = torchBatteries.pos + new Vector2(160, 0);
            fireBomb.Info = "Range: 30";
            fireBomb.GunIndex = 2;
            fireBomb.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab2");
            fireBomb.armtab = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball");
            fireBomb.currentGunTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball");
            fireBomb.ammunoTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball");

            // pistol is the player's own pistol object. Every assignment below changes the weapon
            // the player holds, not a separate shop copy.
            Gun pistol = player.pistol;
            pistol.texture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol_640");
            pistol.IsBought = true;
            pistol.isSelected = false;
            pistol.armTexture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol_640");
            pistol.GunPrice = 100;
            pistol.AmmunoPrice = 50;
            pistol.WeaponName = "Pistol";
            pistol.Name = "Pistol";
            // Third in the row at (542, 182), which requires fireBomb.pos to already hold its
            // final value.
            pistol.pos = fireBomb.pos + new Vector2(160, 0);
            pistol.Info = "Range: 100";
            pistol.GunIndex = 1;
            pistol.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab3");
            pistol.armtab = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol");
            pistol.currentGunTex = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol");
            pistol.ammunoTex = Engine.Content.Load<Texture2D>("Content/shoping screen/pistol_magazine");


            Gun machineGun = player.machineGun;
            machineGun.texture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun_640");
            machineGun.IsBought = false;
            machineGun.isSelected = false;
            machineGun.armTexture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun_640");
            // The highest GunPrice of the five: streetLight costs 2000, and the other three cost
            // 200 or 100.
            machineGun.GunPrice = 5000;
            machineGun.AmmunoPrice = 100;
            machineGun.WeaponName = "MachineGun";
            machineGun.Name = "MachineGun";
            machineGun.pos = pistol.pos + new Vector2(160, 0);
            machineGun.Info = "Range: 180";
            machineGun.GunIndex = 3;
            machineGun.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab4");
            machineGun.armtab = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun");
            machineGun.currentGunTex = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun");
            machineGun.ammunoTex = Engine.Content.Load<Texture2D>("Content/shoping screen/machine_gun_magazine");

            // The streetLight entry starts from player.missileLauncher rather than from a new Gun,
            // and its pos ends at (862, 182).
            Gun streetLight = player.missileLauncher;
            streetLight.texture = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light_640");
            streetLight.IsBought = false;
            streetLight.isSelected = false;
            streetLight.armTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light_640");
            streetLight.GunPrice = 2000;
            streetLight.AmmunoPrice = 2000;
            streetLight.WeaponName = "StreetLight";
            streetLight.Name = "StreetLight";
            streetLight.pos = machineGun.pos + new Vector2(160, 0);
            streetLight.Info = "Brightness";
            streetLight.GunIndex = 5;
            streetLight.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab5");
            streetLight.armtab = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light");
            streetLight.currentGunTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light");
            streetLight.ammunoTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light"); 

            // The entries are added in the same order as their x positions, so list order matches
            // left-to-right order in the row. None of these lists is cleared here.
            Player.lstMachineItem.Add(torchBatteries);
            Player.lstMachineItem.Add(fireBomb);
            Player.lstMachineItem.Add(pistol);
            Player.lstMachineItem.Add(machineGun);
            Player.lstMachineItem.Add(streetLight);


            // Only the pistol and the machine gun go into lstWeapon; the other three entries
            // appear only in lstMachineItem.
            Player.lstWeapon.Add(pistol);
            Player.lstWeapon.Add(machineGun);

            // Only the pistol goes into lstAvailableWeapons, even though torchBatteries is also
            // marked bought above.
            Player.lstAvailableWeapons.Add(pistol);
            // Indexes 0 and 1 refer to the pistol and the machine gun only if lstWeapon was empty
            // before the two Adds above; if it already held entries, these lines reset other
            // weapons.
            Player.lstWeapon[0].totalbullets = 0;
            Player.lstWeapon[1].totalbullets = 0;

        }  
        /// <summary>
        /// Loads the 15 thin wall strips of the first Rev layout into SceneEnv.lstLayRev1BBs,
        /// replacing any array loaded earlier.
        /// </summary>
        public void LoadLay1BoundingBoxesRev()
        {
            // The array size and the loop bound must match. Every literal index below must stay
            // under 15, or the assignment throws IndexOutOfRangeException.
            SceneEnv.lstLayRev1BBs = new LayoutPartInfo[15];
            for(int i=0;i<15;i++)
            {
                // This in-place write needs LayoutPartInfo to be a struct, because in a new array
                // of a class type every slot is null and the write would throw. Keeping these in
                // an array rather than a List matters too, since a List indexer returns a copy of
                // a struct and the write would not stick.
                SceneEnv.lstLayRev1BBs[i].Index= i;
            }
            // Rev boxes have Y from 0 to 0, so they are flat. XNA's BoundingBox.Intersects reports
            // overlap only with a box whose Y range includes 0. This strip is 6 units wide, x -3
            // to 3, and runs along z from -510 to 0.
            SceneEnv.lstLayRev1BBs[0].LOBBox = new BoundingBox(new Vector3(-3, 0, -510), new Vector3(3, 0, 0));
            // Shows the usual pattern: a strip along x from -90 to -10, centred on z = -100 with 3
            // units on either side.
            SceneEnv.lstLayRev1BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0, -103), new Vector3(-10, 0, -97));
            SceneEnv.lstLayRev1BBs[2].LOBBox = new BoundingBox(new Vector3(-103, 0, -410), new Vector3(-97, 0, -90));
            SceneEnv.lstLayRev1BBs[3].LOBBox = new BoundingBox(new Vector3(-185, 0, -203), new Vector3(-110, 0, -197));
            SceneEnv.lstLayRev1BBs[4].LOBBox = new BoundingBox(new Vector3(-285, 0, -403), new Vector3(-110, 0, -397));
            SceneEnv.lstLayRev1BBs[5].LOBBox = new BoundingBox(new Vector3(-203, 0, -390), new Vector3(-197, 0, -310));
            SceneEnv.lstLayRev1BBs[6].LOBBox = new BoundingBox(new Vector3(-203, 0, -510), new Vector3(-197, 0, -410));
            SceneEnv.lstLayRev1BBs[7].LOBBox = new BoundingBox(new Vector3(-190, 0, -503), new Vector3(-10, 0, -497));
            SceneEnv.lstLayRev1BBs[8].LOBBox = new BoundingBox(new Vector3(-90, 0, -303), new Vector3(-10, 0, -297));
            // Lies on the same z = -100 line as slot 1, but on the positive-x side and reaching x
            // = 190.
            SceneEnv.lstLayRev1BBs[9].LOBBox = new BoundingBox(new Vector3(10, 0, -103), new Vector3(190, 0, -97));
            SceneEnv.lstLayRev1BBs[10].LOBBox = new BoundingBox(new Vector3(193, 0, -210), new Vector3(203, 0, -90));
            SceneEnv.lstLayRev1BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0, -203), new Vector3(190, 0, -197));
            SceneEnv.lstLayRev1BBs[12].LOBBox = new BoundingBox(new Vector3(97, 0, -410), new Vector3(103, 0, -190));
            SceneEnv.lstLayRev1BBs[13].LOBBox = new BoundingBox(new Vector3(10, 0, -303), new Vector3(90, 0, -298));
            SceneEnv.lstLayRev1BBs[14].LOBBox = new BoundingBox(new Vector3(10, 0, -403), new Vector3(90, 0, -398));
        }
        /// <summary>
        /// Second Rev layout: 18 flat strips stored in lstLayRev2BBs, built the same way as the
        /// first.
        /// </summary>
        public void LoadLay2BoundingBoxesRev()
        {
            SceneEnv.lstLayRev2BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
            {
                SceneEnv.lstLayRev2BBs[i].Index = i;
            }
            // This first strip reaches z = 20, past the origin, whereas Rev1's slot 0 ends at z =
            // 0.
            SceneEnv.lstLayRev2BBs[0].LOBBox = new BoundingBox(new Vector3(-3, 0, -110), new Vector3(3, 0, 20));
            SceneEnv.lstLayRev2BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0, -103), new Vector3(-10, 0, -97));
            SceneEnv.lstLayRev2BBs[2].LOBBox = new BoundingBox(new Vector3(10, 0, -103), new Vector3(190, 0, -97));
            SceneEnv.lstLayRev2BBs[3].LOBBox = new BoundingBox(new Vector3(-103, 0, -210), new Vector3(-97, 0, -90));
            SceneEnv.lstLayRev2BBs[4].LOBBox = new BoundingBox(new Vector3(-90, 0, -203), new Vector3(-10, 0, -197));
            SceneEnv.lstLayRev2BBs[5].LOBBox = new BoundingBox(new Vector3(-3, 0, -410), new Vector3(3, 0, -190));
            SceneEnv.lstLayRev2BBs[6].LOBBox = new BoundingBox(new Vector3(10, 0, -303), new Vector3(190, 0, -297));
            SceneEnv.lstLayRev2BBs[7].LOBBox = new BoundingBox(new Vector3(10, 0, -403), new Vector3(90, 0, -397));
            SceneEnv.lstLayRev2BBs[8].LOBBox = new BoundingBox(new Vector3(97, 0, -505), new Vector3(103, 0, -395));
            SceneEnv.lstLayRev2BBs[9].LOBBox = new BoundingBox(new Vector3(10, 0, -503), new Vector3(90, 0, -497));
            SceneEnv.lstLayRev2BBs[10].LOBBox = new BoundingBox(new Vector3(-3, 0, -590), new Vector3(3, 0, -490));
            SceneEnv.lstLayRev2BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0, -503), new Vector3(290, 0, -497));
            // Some strips here, such as this one from x 298 to 303, are 5 units wide rather than
            // 6.
            SceneEnv.lstLayRev2BBs[12].LOBBox = new BoundingBox(new Vector3(298, 0, -510), new Vector3(303, 0, -310));
            SceneEnv.lstLayRev2BBs[13].LOBBox = new BoundingBox(new Vector3(310, 0, -403), new Vector3(390, 0, -397));
            SceneEnv.lstLayRev2BBs[14].LOBBox = new BoundingBox(new Vector3(210, 0, -403), new Vector3(290, 0, -397));
            SceneEnv.lstLayRev2BBs[15].LOBBox = new BoundingBox(new Vector3(198, 0, -410), new Vector3(203, 0, -90));
            SceneEnv.lstLayRev2BBs[16].LOBBox = new BoundingBox(new Vector3(210, 0, -203), new Vector3(285, 0, -198));
            SceneEnv.lstLayRev2BBs[17].LOBBox = new BoundingBox(new Vector3(97, 0, -185), new Vector3(103, 0, -110));
        }
        /// <summary>
        /// Third Rev layout: 22 flat strips stored in lstLayRev3BBs, with the same index stamping
        /// and the same size rule as the other loaders.
        /// </summary>
        public void LoadLay3BoundingBoxesRev()
        {
            SceneEnv.lstLayRev3BBs = new LayoutPartInfo[22];
            for (int i = 0; i < 22; i++)
            {
                SceneEnv.lstLayRev3BBs[i].Index = i;
            }
            SceneEnv.lstLayRev3BBs[0].LOBBox = new BoundingBox(new Vector3(-3, 0, -110), new Vector3(3, 0, 20));
            SceneEnv.lstLayRev3BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0, -103), new Vector3(-10, 0, -97));
            SceneEnv.lstLayRev3BBs[2].LOBBox = new BoundingBox(new Vector3(-103, 0, -210), new Vector3(-97, 0, -90));
            SceneEnv.lstLayRev3BBs[3].LOBBox = new BoundingBox(new Vector3(-190, 0, -203), new Vector3(-110, 0, -197));
            SceneEnv.lstLayRev3BBs[4].LOBBox = new BoundingBox(new Vector3(-203, 0, -310), new Vector3(-197, 0, -190));
            SceneEnv.lstLayRev3BBs[5].LOBBox = new BoundingBox(new Vector3(-190, 0, -303), new Vector3(-110, 0, -297));
            SceneEnv.lstLayRev3BBs[6].LOBBox = new BoundingBox(new Vector3(-103, 0, -490), new Vector3(-97, 0, -290));
            SceneEnv.lstLayRev3BBs[7].LOBBox = new BoundingBox(new Vector3(-90, 0, -403), new Vector3(90, 0, -397));
            SceneEnv.lstLayRev3BBs[8].LOBBox = new BoundingBox(new Vector3(97, 0, -510), new Vector3(103, 0, -290));
            SceneEnv.lstLayRev3BBs[9].LOBBox = new BoundingBox(new Vector3(110, 0, -403), new Vector3(190, 0, -397));
            SceneEnv.lstLayRev3BBs[10].LOBBox = new BoundingBox(new Vector3(197, 0, -510), new Vector3(203, 0, -190));
            SceneEnv.lstLayRev3BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0, -503), new Vector3(190, 0, -497));
            SceneEnv.lstLayRev3BBs[12].LOBBox = new BoundingBox(new Vector3(10, 0, -503), new Vector3(90, 0, -497));
            SceneEnv.lstLayRev3BBs[13].LOBBox = new BoundingBox(new Vector3(-3, 0, -585), new Vector3(3, 0, -490));
            SceneEnv.lstLayRev3BBs[14].LOBBox = new BoundingBox(new Vector3(110, 0, -203), new Vector3(190, 0, -197));
            SceneEnv.lstLayRev3BBs[15].LOBBox = new BoundingBox(new Vector3(97, 0, -210), new Vector3(103, 0, -90));
            SceneEnv.lstLayRev3BBs[16].LOBBox = new BoundingBox(new Vector3(110, 0, -103), new Vector3(190, 0, -97));
            SceneEnv.lstLayRev3BBs[17].LOBBox = new BoundingBox(new Vector3(10, 0, -103), new Vector3(90, 0, -97));
            SceneEnv.lstLayRev3BBs[18].LOBBox = new BoundingBox(new Vector3(-90, 0, -203), new Vector3(-10, 0, -197));
            SceneEnv.lstLayRev3BBs[19].LOBBox = new BoundingBox(new Vector3(-3, 0, -310), new Vector3(3, 0, -190));
            SceneEnv.lstLayRev3BBs[20].LOBBox = new BoundingBox(new Vector3(10, 0, -303), new Vector3(90, 0, -297));
            SceneEnv.lstLayRev3BBs[21].LOBBox = new BoundingBox(new Vector3(10, 0, -303), new Vector3(190, 0, -297));
        }
    
        /// <summary>
        /// First New layout: the same 15 slots as Rev1 but with thicker, taller boxes, stored in
        /// lstLayNew1BBs.
        /// </summary>
        public void LoadLay1BoundingBoxesNew()
        {
            SceneEnv.lstLayNew1BBs = new LayoutPartInfo[15];
            for (int i = 0; i < 15; i++)
            {
                SceneEnv.lstLayNew1BBs[i].Index = i;
            }

            // New boxes run from Y 0 to Y 20, so they have real height and can overlap objects
            // above the ground plane. Slot 0 widens Rev1's x range of -3 to 3 to -10 to 10 and
            // extends z from 0 out to 85.
            SceneEnv.lstLayNew1BBs[0].LOBBox = new BoundingBox(new Vector3(-10, 0, -510), new Vector3(10, 20, 85));
            // Compared with Rev1's slot 1 at z -103 to -97, this box covers z -110 to -90: the
            // same centre line with 10 units on either side.
            SceneEnv.lstLayNew1BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0, -110), new Vector3(-10, 20, -90));
            SceneEnv.lstLayNew1BBs[2].LOBBox = new BoundingBox(new Vector3(-110, 0, -410), new Vector3(-90, 20, -90));
            SceneEnv.lstLayNew1BBs[3].LOBBox = new BoundingBox(new Vector3(-185, 0, -210), new Vector3(-110, 20, -190));
            SceneEnv.lstLayNew1BBs[4].LOBBox = new BoundingBox(new Vector3(-285, 0, -410), new Vector3(-110, 20, -390));
            SceneEnv.lstLayNew1BBs[5].LOBBox = new BoundingBox(new Vector3(-210, 0, -390), new Vector3(-190, 20, -310));
            SceneEnv.lstLayNew1BBs[6].LOBBox = new BoundingBox(new Vector3(-210, 0, -510), new Vector3(-190, 20, -410));
            SceneEnv.lstLayNew1BBs[7].LOBBox = new BoundingBox(new Vector3(-190, 0, -510), new Vector3(-10, 20, -490));
            SceneEnv.lstLayNew1BBs[8].LOBBox = new BoundingBox(new Vector3(-90, 0, -310), new Vector3(-10, 20, -290));
            SceneEnv.lstLayNew1BBs[9].LOBBox = new BoundingBox(new Vector3(10, 0, -110), new Vector3(190, 20, -90));
            // Here the 20-unit band runs along x, from 190 to 210, because this wall lies along z
            // from -210 to -90.
            SceneEnv.lstLayNew1BBs[10].LOBBox = new BoundingBox(new Vector3(190, 0, -210), new Vector3(210, 20, -90));
            SceneEnv.lstLayNew1BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0, -210), new Vector3(190, 20, -190));
            SceneEnv.lstLayNew1BBs[12].LOBBox = new BoundingBox(new Vector3(90, 0, -410), new Vector3(110, 20, -190));
            SceneEnv.lstLayNew1BBs[13].LOBBox = new BoundingBox(new Vector3(10, 0, -310), new Vector3(90, 20, -290));
            SceneEnv.lstLayNew1BBs[14].LOBBox = new BoundingBox(new Vector3(10, 0, -410), new Vector3(90, 20, -390));
        }
    }
}
