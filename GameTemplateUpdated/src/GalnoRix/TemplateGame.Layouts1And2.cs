#region File Description
//-----------------------------------------------------------------------------
// TemplateGame.cs - 3/21/2011
//
// Template game written using XNA 4.0 and YetiEngine stuff. Just a basic idea 
// for how things are put together and what makes the engine ready to use.
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using GameTemplateUpdated;
#endregion

namespace GalnoRix
{
    /// <summary>
    /// A template game should be created by a programmer
    /// to ensure that an ImageLibrary and Contents defaults are set to the Main 
    /// using the YetiEngine.
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {

        #region Methods and Functions

        /// <summary>
        /// Applies all environment 3d model stuff for level 1
        /// </summary>
        public void LoadLayout1()
        {
            //Store/LoadAllContentToVariables

            //Load sceneLay1
            Microsoft.Xna.Framework.Graphics.Model lay1Model = YEngine.Engine.Content.Load <Microsoft.Xna.Framework.Graphics.Model>("Content/Models/Tunnels/layout_1"); 
            // The tunnel model above goes through YEngine.Engine.Content with a path that starts
            // with "Content/". The exits and door go through this game's own Content manager
            // without that prefix. Each path is read relative to the manager that loads it, so
            // moving an asset from one manager to the other means changing its path as well.
            Microsoft.Xna.Framework.Graphics.Model exitLay11 = Content.Load <Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay1/layout1_exit1");
            // ContentManager.Load caches by asset name. Each distinct path here gives its own
            // Model, and a second run of this method gets the already loaded instances back from
            // the same manager.
            Microsoft.Xna.Framework.Graphics.Model exitLay12 = Content.Load <Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay1/layout1_exit2");
            Microsoft.Xna.Framework.Graphics.Model exitLay13 = Content.Load <Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay1/layout1_exit3");
            // Every asset is loaded before any SceneEnv field is written. If a file is missing and
            // Load throws, the layout-1 fields keep what they held before, and none is left half
            // built.
            Microsoft.Xna.Framework.Graphics.Model entryLay1 = Content.Load <Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay1/entrance_door");

            //-----START instantiating SceneEnv Layers --------------------------------------------------//
            SceneEnv.layout1 = new Layout();
            // The body is placed at the origin with a Mesh bounding box type. The lines below take
            // the mesh back out as body.Model rather than using the local variable.
            SceneEnv.layout1.body = new YEngine.GameObject(ref lay1Model, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            // minPos and maxPos are fields of this class, and every object in both layouts gets
            // the same pair. Changing them changes the bounds of all of them together.
            SceneEnv.layout1.body.SetBoundaryPoints(minPos, maxPos);
            // Scale has to be set before World is built below, because World reads it only at that
            // moment. The factors (1, .75, 1) shrink height to three quarters and leave X and Z
            // unchanged.
            SceneEnv.layout1.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            // XNA multiplies row vectors, so these factors act left to right: rotate about X, then
            // Y, then Z, then scale, then translate. If the rotations and body.Position are zero,
            // World is only the scale, and a vertex at (2, 4, 0) lands at (2, 3, 0). Because
            // scaling comes after rotation, the .75 squashes along the world Y axis, not the
            // model's own. Nothing in this method rebuilds World, so later changes to body.Scale
            // or Position do not reach it.
            SceneEnv.layout1.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.layout1.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.layout1.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.layout1.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.layout1.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.layout1.body.Position);
            // World has to be assembled before this call because it is passed by ref as the
            // transform of the new scene object. The mesh handed over is the one stored in the
            // GameObject.
            CreateSceneObject(SceneEnv.layout1.body.Model, ref SceneEnv.layout1.World, ref SceneEnv.layout1.sceneObject);
            // This only works after CreateSceneObject has assigned sceneObject. With this setting the
            // layout is both drawn and casts shadows onto the rest of the lit scene.
            SceneEnv.layout1.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 1: 1
            SceneEnv.lay1Exit1 = new SunburnObject();
            // Each exit repeats the tunnel's steps in the same order but is a SunburnObject rather
            // than a Layout. It shares the tunnel's origin position and scale, so with equal
            // rotations its place relative to the tunnel comes only from the vertex data in its
            // model.
            SceneEnv.lay1Exit1.body = new YEngine.GameObject(ref exitLay11, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay1Exit1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay1Exit1.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            // This uses the same rotate, scale, translate order as the tunnel's World. An object
            // given a different order or scale would no longer share the tunnel's transform.
            SceneEnv.lay1Exit1.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay1Exit1.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay1Exit1.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay1Exit1.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay1Exit1.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay1Exit1.body.Position);
            // sceneObject is a field filled through the ref argument, so the Visibility line after
            // this can only run once this call has returned.
            CreateSceneObject(SceneEnv.lay1Exit1.body.Model, ref SceneEnv.lay1Exit1.World, ref SceneEnv.lay1Exit1.sceneObject);
            // Without this line the exit keeps whatever visibility CreateSceneObject leaves on it.
            // With it, the exit is drawn and casts shadows like the tunnel.
            SceneEnv.lay1Exit1.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 1: 2
            SceneEnv.lay1Exit2 = new SunburnObject();
            // For the second exit only the model and the SceneEnv field differ. A block copied
            // without renaming every lay1Exit reference would overwrite a different exit.
            SceneEnv.lay1Exit2.body = new YEngine.GameObject(ref exitLay12, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay1Exit2.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay1Exit2.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay1Exit2.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay1Exit2.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay1Exit2.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay1Exit2.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay1Exit2.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay1Exit2.body.Position);
            CreateSceneObject(SceneEnv.lay1Exit2.body.Model, ref SceneEnv.lay1Exit2.World, ref SceneEnv.lay1Exit2.sceneObject);
            SceneEnv.lay1Exit2.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 1: 3
            SceneEnv.lay1Exit3 = new SunburnObject();
            // This is the third and last exit of layout 1. Layout 1 sets three exit fields while
            // layout 2 sets five.
            SceneEnv.lay1Exit3.body = new YEngine.GameObject(ref exitLay13, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay1Exit3.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay1Exit3.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay1Exit3.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay1Exit3.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay1Exit3.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay1Exit3.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay1Exit3.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay1Exit3.body.Position);
            CreateSceneObject(SceneEnv.lay1Exit3.body.Model, ref SceneEnv.lay1Exit3.World, ref SceneEnv.lay1Exit3.sceneObject);
            SceneEnv.lay1Exit3.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;


            //Entry layout 1
            SceneEnv.lay1Entry = new SunburnObject();
            // The entrance door is built last, in exactly the same way as the exits: at the
            // origin, with the shared bounds and the (1, .75, 1) scale.
            SceneEnv.lay1Entry.body = new YEngine.GameObject(ref entryLay1, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay1Entry.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay1Entry.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay1Entry.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay1Entry.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay1Entry.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay1Entry.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay1Entry.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay1Entry.body.Position);
            // As with every object here, this call must come after World is computed and before
            // Visibility is set.
            CreateSceneObject(SceneEnv.lay1Entry.body.Model, ref SceneEnv.lay1Entry.World, ref SceneEnv.lay1Entry.sceneObject);
            SceneEnv.lay1Entry.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;
        }

        /// <summary>
        /// Applies all environment 3d model stuff for level 2
        /// </summary>
        public void LoadLayout2()
        {
            //Store/LoadAllContentToVariables

            //Load sceneLay2
            Microsoft.Xna.Framework.Graphics.Model lay2Model = YEngine.Engine.Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Content/Models/Tunnels/layout_2");
            // As in LoadLayout1, the tunnel comes from YEngine.Engine.Content and the rest from
            // this game's Content. This door shares its file name with layout 1's but sits in the
            // Lay2 folder, so it is a separate asset and a separate Model.
            Microsoft.Xna.Framework.Graphics.Model exitLay21 = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay2/layout2_exit1");
            Microsoft.Xna.Framework.Graphics.Model exitLay22 = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay2/layout2_exit2");
            Microsoft.Xna.Framework.Graphics.Model exitLay23 = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay2/layout2_exit3");
            Microsoft.Xna.Framework.Graphics.Model exitLay24 = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay2/layout2_exit4");
            Microsoft.Xna.Framework.Graphics.Model exitLay25 = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay2/layout2_exit5");
            // All six loads finish before SceneEnv.layout2 is assigned, so a failing load leaves
            // the layout-2 fields untouched.
            Microsoft.Xna.Framework.Graphics.Model entryLay2 = Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Models/TunnelExits/Lay2/entrance_door");

            //-----START instantiating SceneEnv Layers --------------------------------------------------//
            SceneEnv.layout2 = new Layout();
            // LoadLayout2 writes only layout2, lay2Exit1 through lay2Exit5 and lay2Entry, never
            // the layout-1 fields. Both methods can therefore be called and their objects coexist
            // in SceneEnv. Calling this one again replaces each layout-2 field with new objects.
            SceneEnv.layout2.body = new YEngine.GameObject(ref lay2Model, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.layout2.body.SetBoundaryPoints(minPos, maxPos);
            // This is the same (1, .75, 1) scale as layout 1, set before World reads it.
            SceneEnv.layout2.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            // This has the same transform order as layout 1. With zero rotation and position, a
            // point at (0, 8, 5) maps to (0, 6, 5).
            SceneEnv.layout2.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.layout2.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.layout2.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.layout2.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.layout2.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.layout2.body.Position);
            // World is computed just above and passed by ref, and sceneObject is assigned inside
            // this call. The Visibility line after it relies on that assignment.
            CreateSceneObject(SceneEnv.layout2.body.Model, ref SceneEnv.layout2.World, ref SceneEnv.layout2.sceneObject);
            SceneEnv.layout2.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 2: 1
            SceneEnv.lay2Exit1 = new SunburnObject();
            // Exits 1 to 5 each follow the order GameObject, bounds, scale, World,
            // CreateSceneObject, Visibility. Scale before World and CreateSceneObject before
            // Visibility are the two pairs that cannot swap.
            SceneEnv.lay2Exit1.body = new YEngine.GameObject(ref exitLay21, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay2Exit1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay2Exit1.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay2Exit1.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay2Exit1.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay2Exit1.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay2Exit1.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay2Exit1.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay2Exit1.body.Position);
            CreateSceneObject(SceneEnv.lay2Exit1.body.Model, ref SceneEnv.lay2Exit1.World, ref SceneEnv.lay2Exit1.sceneObject);
            SceneEnv.lay2Exit1.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 2: 2
            SceneEnv.lay2Exit2 = new SunburnObject();
            // This exit is built from exitLay22 into lay2Exit2. The model local and the field name
            // are the only things that change from block to block.
            SceneEnv.lay2Exit2.body = new YEngine.GameObject(ref exitLay22, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay2Exit2.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay2Exit2.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay2Exit2.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay2Exit2.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay2Exit2.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay2Exit2.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay2Exit2.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay2Exit2.body.Position);
            CreateSceneObject(SceneEnv.lay2Exit2.body.Model, ref SceneEnv.lay2Exit2.World, ref SceneEnv.lay2Exit2.sceneObject);
            SceneEnv.lay2Exit2.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 2: 3
            SceneEnv.lay2Exit3 = new SunburnObject();
            SceneEnv.lay2Exit3.body = new YEngine.GameObject(ref exitLay23, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay2Exit3.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay2Exit3.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay2Exit3.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay2Exit3.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay2Exit3.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay2Exit3.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay2Exit3.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay2Exit3.body.Position);
            CreateSceneObject(SceneEnv.lay2Exit3.body.Model, ref SceneEnv.lay2Exit3.World, ref SceneEnv.lay2Exit3.sceneObject);
            SceneEnv.lay2Exit3.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 2: 4
            SceneEnv.lay2Exit4 = new SunburnObject();
            // The fourth exit exists only in layout 2, so there is no lay1Exit4 to match it in
            // LoadLayout1.
            SceneEnv.lay2Exit4.body = new YEngine.GameObject(ref exitLay24, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay2Exit4.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay2Exit4.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay2Exit4.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay2Exit4.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay2Exit4.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay2Exit4.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay2Exit4.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay2Exit4.body.Position);
            CreateSceneObject(SceneEnv.lay2Exit4.body.Model, ref SceneEnv.lay2Exit4.World, ref SceneEnv.lay2Exit4.sceneObject);
            SceneEnv.lay2Exit4.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Exit layout 2: 5
            SceneEnv.lay2Exit5 = new SunburnObject();
            // The fifth exit is the last one built for layout 2 and likewise has no layout-1
            // counterpart.
            SceneEnv.lay2Exit5.body = new YEngine.GameObject(ref exitLay25, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay2Exit5.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay2Exit5.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay2Exit5.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay2Exit5.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay2Exit5.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay2Exit5.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay2Exit5.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay2Exit5.body.Position);
            CreateSceneObject(SceneEnv.lay2Exit5.body.Model, ref SceneEnv.lay2Exit5.World, ref SceneEnv.lay2Exit5.sceneObject);
            SceneEnv.lay2Exit5.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;


            //Entry layout 2
            SceneEnv.lay2Entry = new SunburnObject();
            // The layout-2 door ends the method. Like every other object here, it sits at the
            // origin with scale (1, .75, 1) and is set to render and cast shadows.
            SceneEnv.lay2Entry.body = new YEngine.GameObject(ref entryLay2, new Microsoft.Xna.Framework.Vector3(0, 0, 0), YEngine.BoundingBoxTypes.Mesh);
            SceneEnv.lay2Entry.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.lay2Entry.body.Scale = new Microsoft.Xna.Framework.Vector3(1f, .75f, 1f);
            SceneEnv.lay2Entry.World = Microsoft.Xna.Framework.Matrix.CreateRotationX(SceneEnv.lay2Entry.body.EulerRotation.X) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationY(SceneEnv.lay2Entry.body.EulerRotation.Y) *
                              Microsoft.Xna.Framework.Matrix.CreateRotationZ(SceneEnv.lay2Entry.body.EulerRotation.Z) *
                              Microsoft.Xna.Framework.Matrix.CreateScale(SceneEnv.lay2Entry.body.Scale) *
                              Microsoft.Xna.Framework.Matrix.CreateTranslation(SceneEnv.lay2Entry.body.Position);
            CreateSceneObject(SceneEnv.lay2Entry.body.Model, ref SceneEnv.lay2Entry.World, ref SceneEnv.lay2Entry.sceneObject);
            SceneEnv.lay2Entry.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;
        }


        #endregion
    }
}
