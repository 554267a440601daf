/*
 * Builds the scene's fixed lighting and three tables of post positions with their collision boxes,
 * as part of the game class. LoadSpotLights creates one ambient light and seven spot lights. It
 * stores each in a static field of GameTemplateUpdated.SceneEnv and submits it to the light
 * manager of sceneInterface, so sceneInterface must exist before the call. LoadLightPostDetails
 * allocates three SecurityPostInfo arrays in SceneEnv and fills every slot through one helper per
 * array. All three helpers derive a slot's box from its position with ReturnBoundingBoxWithOffset,
 * and each array is allocated just before its helper calls write into it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;


namespace GalnoRix
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each light is fully configured and then submitted, and the SceneEnv field keeps a
        /// reference to the same object given to the light manager. Positions and directions are
        /// Vector3 values copied at call time, so later changes to the SceneEnv position fields do
        /// not move lights already created here.
        /// </summary>
        public void LoadSpotLights()
        {
            #region Templated Lights
            // An ambient light at half intensity gives every surface a uniform WhiteSmoke base
            // level regardless of direction, underneath the spot lights below.
            GameTemplateUpdated.SceneEnv.ambientLight1 = new AmbientLight();
            GameTemplateUpdated.SceneEnv.ambientLight1.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.ambientLight1.Intensity = .5f;
            GameTemplateUpdated.SceneEnv.ambientLight1.Name = "AmbietLight1";
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.ambientLight1);
            //Spot Light
            GameTemplateUpdated.SceneEnv.spotLightOfHero = new SpotLight();
            // Position and Direction are copied from SceneEnv fields. Because Vector3 is a value
            // type, this light does not follow later changes to spotLightHeroPosition unless its
            // Position is assigned again.
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Position = GameTemplateUpdated.SceneEnv.spotLightHeroPosition;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Direction = GameTemplateUpdated.SceneEnv.spotLightheroDirection;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.DiffuseColor = Color.WhiteSmoke.ToVector3();
            // The light is created enabled but at zero intensity, so as configured here it adds no
            // light. Its 90 angle and 70 radius make it narrower and shorter-reaching than the
            // overhead lights, which use 360 and 300.
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Intensity = 0.0f;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Angle = 90;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Radius = 70;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Name = "SpotLightHero";
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Enabled = true;
            // Only this light sets UpdateType.Automatic; every other spot light in this method
            // keeps the light type's default update behaviour.
            GameTemplateUpdated.SceneEnv.spotLightOfHero.UpdateType = UpdateType.Automatic;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.spotLightOfHero);

            GameTemplateUpdated.SceneEnv.Light1 = new SpotLight();
            // Light1 is displaced by twice boundaryLightOffset, while Light2 to Light6 use it
            // once. For example, an offset of (0,10,0) puts Light1 20 units above scriptLightPos1
            // and Light2 10 units above scriptLightPos2.
            GameTemplateUpdated.SceneEnv.Light1.Position = GameTemplateUpdated.SceneEnv.scriptLightPos1 + 2 * GameTemplateUpdated.SceneEnv.boundaryLightOffset;
            // All six overhead lights and CentralLight share topLightDirection, a member of this
            // class read at the moment of each assignment.
            GameTemplateUpdated.SceneEnv.Light1.Direction = topLightDirection;
            GameTemplateUpdated.SceneEnv.Light1.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.Light1.Intensity = 1;
            GameTemplateUpdated.SceneEnv.Light1.Angle = 360;
            GameTemplateUpdated.SceneEnv.Light1.Radius = 300;
            GameTemplateUpdated.SceneEnv.Light1.Name = "Light1";
            GameTemplateUpdated.SceneEnv.Light1.Enabled = true;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.Light1);
            GameTemplateUpdated.SceneEnv.Light2 = new SpotLight();
            GameTemplateUpdated.SceneEnv.Light2.Position = GameTemplateUpdated.SceneEnv.scriptLightPos2 + GameTemplateUpdated.SceneEnv.boundaryLightOffset;
            GameTemplateUpdated.SceneEnv.Light2.Direction = topLightDirection;
            // Light2 is the only red light; Light1 and Light3 to Light6 use WhiteSmoke, the same
            // colour as the ambient light.
            GameTemplateUpdated.SceneEnv.Light2.DiffuseColor = Color.Red.ToVector3();
            GameTemplateUpdated.SceneEnv.Light2.Intensity = 1;
            GameTemplateUpdated.SceneEnv.Light2.Angle = 360;
            GameTemplateUpdated.SceneEnv.Light2.Radius = 300;
            GameTemplateUpdated.SceneEnv.Light2.Name = "Light2";
            GameTemplateUpdated.SceneEnv.Light2.Enabled = true;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.Light2);
            // Light3 to Light6 are placed from the four wipeOutLightPos fields in order, each
            // shifted by a single boundaryLightOffset, and otherwise share identical settings.
            GameTemplateUpdated.SceneEnv.Light3 = new SpotLight();
            GameTemplateUpdated.SceneEnv.Light3.Position = GameTemplateUpdated.SceneEnv.wipeOutLightPos1 + GameTemplateUpdated.SceneEnv.boundaryLightOffset;
            GameTemplateUpdated.SceneEnv.Light3.Direction = topLightDirection;
            GameTemplateUpdated.SceneEnv.Light3.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.Light3.Intensity = 1;
            GameTemplateUpdated.SceneEnv.Light3.Angle = 360;
            GameTemplateUpdated.SceneEnv.Light3.Radius = 300;
            GameTemplateUpdated.SceneEnv.Light3.Name = "SpotLightHero";
            GameTemplateUpdated.SceneEnv.Light3.Enabled = true;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.Light3);
            GameTemplateUpdated.SceneEnv.Light4 = new SpotLight();
            GameTemplateUpdated.SceneEnv.Light4.Position = GameTemplateUpdated.SceneEnv.wipeOutLightPos2 + GameTemplateUpdated.SceneEnv.boundaryLightOffset;
            GameTemplateUpdated.SceneEnv.Light4.Direction = topLightDirection;
            GameTemplateUpdated.SceneEnv.Light4.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.Light4.Intensity = 1;
            GameTemplateUpdated.SceneEnv.Light4.Angle = 360;
            GameTemplateUpdated.SceneEnv.Light4.Radius = 300;
            GameTemplateUpdated.SceneEnv.Light4.Name = "SpotLightHero";
            GameTemplateUpdated.SceneEnv.Light4.Enabled = true;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.Light4);
            GameTemplateUpdated.SceneEnv.Light5 = new SpotLight();
            GameTemplateUpdated.SceneEnv.Light5.Position = GameTemplateUpdated.SceneEnv.wipeOutLightPos3 + GameTemplateUpdated.SceneEnv.boundaryLightOffset;
            GameTemplateUpdated.SceneEnv.Light5.Direction = topLightDirection;
            GameTemplateUpdated.SceneEnv.Light5.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.Light5.Intensity = 1;
            GameTemplateUpdated.SceneEnv.Light5.Angle = 360;
            GameTemplateUpdated.SceneEnv.Light5.Radius = 300;
            GameTemplateUpdated.SceneEnv.Light5.Name = "SpotLightHero";
            GameTemplateUpdated.SceneEnv.Light5.Enabled = true;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.Light5);
            GameTemplateUpdated.SceneEnv.Light6 = new SpotLight();
            GameTemplateUpdated.SceneEnv.Light6.Position = GameTemplateUpdated.SceneEnv.wipeOutLightPos4 + GameTemplateUpdated.SceneEnv.boundaryLightOffset;
            GameTemplateUpdated.SceneEnv.Light6.Direction = topLightDirection;
            GameTemplateUpdated.SceneEnv.Light6.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.Light6.Intensity = 1;
            GameTemplateUpdated.SceneEnv.Light6.Angle = 360;
            GameTemplateUpdated.SceneEnv.Light6.Radius = 300;
            GameTemplateUpdated.SceneEnv.Light6.Name = "SpotLightHero";
            GameTemplateUpdated.SceneEnv.Light6.Enabled = true;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.Light6);
            GameTemplateUpdated.SceneEnv.CentralLight = new SpotLight();
            // Like Light1, CentralLight is shifted by twice boundaryLightOffset; it is the only
            // BlueViolet light and is submitted last.
            GameTemplateUpdated.SceneEnv.CentralLight.Position = GameTemplateUpdated.SceneEnv.centralLightPos + 2 * GameTemplateUpdated.SceneEnv.boundaryLightOffset;
            GameTemplateUpdated.SceneEnv.CentralLight.Direction = topLightDirection;
            GameTemplateUpdated.SceneEnv.CentralLight.DiffuseColor = Color.BlueViolet.ToVector3();
            GameTemplateUpdated.SceneEnv.CentralLight.Intensity = 1;
            GameTemplateUpdated.SceneEnv.CentralLight.Angle = 360;
            GameTemplateUpdated.SceneEnv.CentralLight.Radius = 300;
            GameTemplateUpdated.SceneEnv.CentralLight.Name = "Central Light";
            GameTemplateUpdated.SceneEnv.CentralLight.Enabled = true;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.CentralLight);
            #endregion
        }

        /// <summary>
        /// Every position lies on a 100-unit grid in X and Z at a fixed height of 20. Each table
        /// starts with a slot at Z 87 and one at the origin, then runs toward negative Z. All three
        /// tables share slots 0 to 10 exactly and then diverge. The first table reaches X -300 and
        /// Z -500, the second reaches X 400 and Z -600, and the third stays within X -200 to 200
        /// and reaches Z -600.
        /// </summary>
        private void LoadLightPostDetails()
        {
            #region Templated Even Numbered Levels
            // A length of 23 matches indices 0 to 22 below. An index at or past the length would
            // throw IndexOutOfRangeException, and a longer array would leave its trailing slots
            // unset.
            GameTemplateUpdated.SceneEnv.LightPostDetails1 = new GameTemplateUpdated.SecurityPostInfo[23];
            CreateSPDetailsForAPos1(0, new Vector3(0, 20, 87));
            CreateSPDetailsForAPos1(1, new Vector3(0, 20, 0));
            CreateSPDetailsForAPos1(2, new Vector3(0, 20, -100));
            CreateSPDetailsForAPos1(3, new Vector3(-100, 20, -100));
            CreateSPDetailsForAPos1(4, new Vector3(100, 20, -100));
            CreateSPDetailsForAPos1(5, new Vector3(200, 20, -100));
            CreateSPDetailsForAPos1(6, new Vector3(0, 20, -200));
            CreateSPDetailsForAPos1(7, new Vector3(-100, 20, -200));
            CreateSPDetailsForAPos1(8, new Vector3(-200, 20, -200));
            CreateSPDetailsForAPos1(9, new Vector3(100, 20, -200));
            CreateSPDetailsForAPos1(10, new Vector3(200, 20, -200));
            CreateSPDetailsForAPos1(11, new Vector3(0, 20, -300));
            CreateSPDetailsForAPos1(12, new Vector3(-100, 20, -300));
            CreateSPDetailsForAPos1(13, new Vector3(-200, 20, -300));
            CreateSPDetailsForAPos1(14, new Vector3(100, 20, -300));
            CreateSPDetailsForAPos1(15, new Vector3(0, 20, -400));
            CreateSPDetailsForAPos1(16, new Vector3(-100, 20, -400));
            CreateSPDetailsForAPos1(17, new Vector3(-200, 20, -400));
            CreateSPDetailsForAPos1(18, new Vector3(-300, 20, -400));
            CreateSPDetailsForAPos1(19, new Vector3(100, 20, -400));
            CreateSPDetailsForAPos1(20, new Vector3(0, 20, -500));
            CreateSPDetailsForAPos1(21, new Vector3(-100, 20, -500));
            CreateSPDetailsForAPos1(22, new Vector3(-200, 20, -500));
            #endregion

            #region Templated Odd Numbered Levels
            // 26 slots for indices 0 to 25. From slot 11 on, this layout extends toward positive
            // X, up to 400, instead of negative X.
            GameTemplateUpdated.SceneEnv.LightPostDetails2 = new GameTemplateUpdated.SecurityPostInfo[26];
            CreateSPDetailsForAPos2(0, new Vector3(0, 20, 87));
            CreateSPDetailsForAPos2(1, new Vector3(0, 20, 0));
            CreateSPDetailsForAPos2(2, new Vector3(0, 20, -100));
            CreateSPDetailsForAPos2(3, new Vector3(-100, 20, -100));
            CreateSPDetailsForAPos2(4, new Vector3(100, 20, -100));
            CreateSPDetailsForAPos2(5, new Vector3(200, 20, -100));
            CreateSPDetailsForAPos2(6, new Vector3(0, 20, -200));
            CreateSPDetailsForAPos2(7, new Vector3(-100, 20, -200));
            CreateSPDetailsForAPos2(8, new Vector3(-200, 20, -200));
            CreateSPDetailsForAPos2(9, new Vector3(100, 20, -200));
            CreateSPDetailsForAPos2(10, new Vector3(200, 20, -200));
            CreateSPDetailsForAPos2(11, new Vector3(300, 20, -200));
            CreateSPDetailsForAPos2(12, new Vector3(0, 20, -300));
            CreateSPDetailsForAPos2(13, new Vector3(100, 20, -300));
            CreateSPDetailsForAPos2(14, new Vector3(200, 20, -300));
            CreateSPDetailsForAPos2(15, new Vector3(300, 20, -300));
            CreateSPDetailsForAPos2(16, new Vector3(0, 20, -400));
            CreateSPDetailsForAPos2(17, new Vector3(100, 20, -400));
            CreateSPDetailsForAPos2(18, new Vector3(200, 20, -400));
            CreateSPDetailsForAPos2(19, new Vector3(300, 20, -400));
            CreateSPDetailsForAPos2(20, new Vector3(400, 20, -400));
            CreateSPDetailsForAPos2(21, new Vector3(0, 20, -500));
            CreateSPDetailsForAPos2(22, new Vector3(100, 20, -500));
            CreateSPDetailsForAPos2(23, new Vector3(200, 20, -500));
            CreateSPDetailsForAPos2(24, new Vector3(300, 20, -500));
            CreateSPDetailsForAPos2(25, new Vector3(0, 20, -600));
            #endregion

            #region Templated Level 8 Special Level
            // 25 slots for indices 0 to 24. This layout mixes both sides, reaching X -200 to 200,
            // and ends at Z -600 like the second table.
            GameTemplateUpdated.SceneEnv.LightPostDetails3 = new GameTemplateUpdated.SecurityPostInfo[25];
            CreateSPDetailsForAPos3(0, new Vector3(0, 20, 87));
            CreateSPDetailsForAPos3(1, new Vector3(0, 20, 0));
            CreateSPDetailsForAPos3(2, new Vector3(0, 20, -100));
            CreateSPDetailsForAPos3(3, new Vector3(-100, 20, -100));
            CreateSPDetailsForAPos3(4, new Vector3(100, 20, -100));
            CreateSPDetailsForAPos3(5, new Vector3(200, 20, -100));
            CreateSPDetailsForAPos3(6, new Vector3(0, 20, -200));
            CreateSPDetailsForAPos3(7, new Vector3(-100, 20, -200));
            CreateSPDetailsForAPos3(8, new Vector3(-200, 20, -200));
            CreateSPDetailsForAPos3(9, new Vector3(100, 20, -200));
            CreateSPDetailsForAPos3(10, new Vector3(200, 20, -200));
            CreateSPDetailsForAPos3(11, new Vector3(0, 20, -300));
            CreateSPDetailsForAPos3(12, new Vector3(-100, 20, -300));
            CreateSPDetailsForAPos3(13, new Vector3(-200, 20, -300));
            CreateSPDetailsForAPos3(14, new Vector3(100, 20, -300));
            CreateSPDetailsForAPos3(15, new Vector3(200, 20, -300));
            CreateSPDetailsForAPos3(16, new Vector3(0, 20, -400));
            CreateSPDetailsForAPos3(17, new Vector3(-100, 20, -400));
            CreateSPDetailsForAPos3(18, new Vector3(100, 20, -400));
            CreateSPDetailsForAPos3(19, new Vector3(200, 20, -400));
            CreateSPDetailsForAPos3(20, new Vector3(0, 20, -500));
            CreateSPDetailsForAPos3(21, new Vector3(-100, 20, -500));
            CreateSPDetailsForAPos3(22, new Vector3(100, 20, -500));
            CreateSPDetailsForAPos3(23, new Vector3(200, 20, -500));
            CreateSPDetailsForAPos3(24, new Vector3(0, 20, -600));
            #endregion
        }

        /// <summary>
        /// Assigns the position and its derived box to slot localSPDNumber of LightPostDetails1
        /// through the array index. The array must already be allocated and the index must be below
        /// its length of 23.
        /// </summary>
        private void CreateSPDetailsForAPos1(int localSPDNumber, Vector3 localSPDPos)
        {
            GameTemplateUpdated.SceneEnv.LightPostDetails1[localSPDNumber].SPosition = localSPDPos;
            GameTemplateUpdated.SceneEnv.LightPostDetails1[localSPDNumber].SBBox = ReturnBoundingBoxWithOffset(localSPDPos);
        }

        /// <summary>
        /// Same as the first helper but for LightPostDetails2, whose valid indices are 0 to 25.
        /// </summary>
        private void CreateSPDetailsForAPos2(int localSPDNumber, Vector3 localSPDPos)
        {
            GameTemplateUpdated.SceneEnv.LightPostDetails2[localSPDNumber].SPosition = localSPDPos;
            GameTemplateUpdated.SceneEnv.LightPostDetails2[localSPDNumber].SBBox = ReturnBoundingBoxWithOffset(localSPDPos);
        }

        /// <summary>
        /// Same as the first helper but for LightPostDetails3, whose valid indices are 0 to 24.
        /// </summary>
        private void CreateSPDetailsForAPos3(int localSPDNumber, Vector3 localSPDPos)
        {
            GameTemplateUpdated.SceneEnv.LightPostDetails3[localSPDNumber].SPosition = localSPDPos;
            GameTemplateUpdated.SceneEnv.LightPostDetails3[localSPDNumber].SBBox = ReturnBoundingBoxWithOffset(localSPDPos);
        }

        /// <summary>
        /// Returns a bounding box for a localBBPos with offsets.
        /// </summary>
        /// <param name="localBBPos">Position of the bounding box</param>
        /// <returns>The boundingbox</returns>
        private BoundingBox ReturnBoundingBoxWithOffset(Vector3 localBBPos)
        {
            // Min is the position minus SPBBLowerOffset and Max is the position plus
            // SPBBUpperOffset, so the box is centred on the position only when both offsets are
            // equal. For example, offsets of (5,5,5) turn (0,20,-100) into a box from (-5,15,-105)
            // to (5,25,-95). Each offset component should be non-negative, or Min could exceed Max
            // on that axis.
            return new BoundingBox(localBBPos - SPBBLowerOffset, localBBPos + SPBBUpperOffset);
        }
    }
}
