/*
 * Links a YEngine GameObject to a Sunburn SceneObject. UpdateWorld builds a world matrix from the
 * body's Euler rotation, scale and position and stores it in sceneObject.World. Both references
 * must be set before the call. inverseWorld only chooses the rotation order.
 */
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    public class SunburnObject
    {
          public GameObject     body;
          public SceneObject    sceneObject;
          public Matrix         World;
          public bool           inverseWorld;

          public virtual void UpdateWorld()
          {
              // XNA multiplies row vectors, so the leftmost matrix applies first. Here that is Z,
              // then X, then Y rotation, then scale, then translation. The else branch rotates Y,
              // X, then Z.
              if (inverseWorld)
              {
                  sceneObject.World = Matrix.CreateRotationZ(body.EulerRotation.Z) *
                                      Matrix.CreateRotationX(body.EulerRotation.X) *
                                      Matrix.CreateRotationY(body.EulerRotation.Y) *
                                      Matrix.CreateScale(body.Scale) *
                                      Matrix.CreateTranslation(body.Position);
              }
              else
              {
                  sceneObject.World = Matrix.CreateRotationY(body.EulerRotation.Y) *
                                      Matrix.CreateRotationX(body.EulerRotation.X) *
                                      Matrix.CreateRotationZ(body.EulerRotation.Z) *
                                      Matrix.CreateScale(body.Scale) *
                                      Matrix.CreateTranslation(body.Position);
              }
          }
    }
}
