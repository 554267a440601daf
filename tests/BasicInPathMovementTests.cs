/*
 * Tests for path movement at a junction: a chasing enemy takes the branch nearest its target and
 * an evading one the branch farthest from it. Each test builds the same three-point junction with
 * a helper, calls Update a few times and checks the enemy's position or the chosen
 * MoveOutPosition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using YEngine;

namespace Tests
{
    public class BasicInPathMovementTests
    {
        private static GameObject At(Vector3 position)
        {
            // The constructor takes the model by ref, so it needs a local; these tests use no
            // model.
            Model noModel = null;
            return new GameObject(ref noModel, position);
        }

        /// <summary>
        /// A junction at the origin with a way up (point 1) and a way right (point 2); the target
        /// stands above it.
        /// </summary>
        private static BasicInPathMovement Junction(GameObject enemy, MoveInPathBehaviour behaviour)
        {
            GameObject target = At(new Vector3(0, 100, 0));
            BasicInPathMovement movement = new BasicInPathMovement(enemy, target, BasicInPathMovementTypes.MoveInPath, new GameScreen("level"));
            movement.MoveInPathBehaviour = behaviour;
            // One unit per Update: an enemy at (0,-3) is at (0,-2) after one call.
            movement.MoveOutIncrement = 1f;
            // Point 0 links to points 1 and 2, and each of those links back only to 0.
            movement.InitializeLogicalPositions(3);
            movement.AddLogicalPositions(Vector3.Zero, new[] { 1, 2 });
            movement.AddLogicalPositions(new Vector3(0, 50, 0), new[] { 0 });
            movement.AddLogicalPositions(new Vector3(50, 0, 0), new[] { 0 });
            movement.MoveInPathReset();
            return movement;
        }

        [Fact]
        public void ChasingTakesTheWayNearestTheTargetAndStepsAlongIt()
        {
            GameObject enemy = At(new Vector3(0, -3, 0));
            BasicInPathMovement movement = Junction(enemy, MoveInPathBehaviour.Chase);

            movement.Update();
            Assert.Equal(new Vector3(0, -2, 0), enemy.Position);
            movement.Update();
            movement.Update();
            movement.Update();
            // By this fourth call the enemy has reached the origin and taken the up way, which
            // leads toward the target at (0,100).
            Assert.Equal(new Vector3(0, 50, 0), movement.MoveOutPosition);
            movement.Update();
            Assert.Equal(new Vector3(0, 1, 0), enemy.Position);
        }

        [Fact]
        public void ChasingATargetOutsideTheEnemysBoundsStillTakesTheWayNearestIt()
        {
            GameObject enemy = At(Vector3.Zero);
            // The bounds reach only 51 in y, so the target at y 100 lies outside them.
            enemy.SetBoundaryPoints(new Vector3(-1), new Vector3(51, 51, 1));
            BasicInPathMovement movement = Junction(enemy, MoveInPathBehaviour.Chase);

            movement.Update();
            movement.Update();

            Assert.Equal(new Vector3(0, 50, 0), movement.MoveOutPosition);
        }

        [Fact]
        public void EvadingTakesTheWayFarthestFromTheTarget()
        {
            GameObject enemy = At(Vector3.Zero);
            BasicInPathMovement movement = Junction(enemy, MoveInPathBehaviour.Evade);

            movement.Update();
            movement.Update();

            // The right branch at (50,0) is about 111.8 from the target, against 50 for (0,50), so
            // evading takes it.
            Assert.Equal(new Vector3(50, 0, 0), movement.MoveOutPosition);
        }
    }
}
