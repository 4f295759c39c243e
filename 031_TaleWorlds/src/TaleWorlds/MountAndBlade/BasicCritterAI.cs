/*
 * Steers a critter toward points taken from every scene entity tagged "critter_move_point".
 * ReadTags gathers those positions, and DecideNextTarget picks one at random by index.
 * DirectionToGo and IsDestinationReached measure from _last_frame to that point.
 * RotateCritterToTarget turns _globalDirection and _last_frame toward it at a capped rate. In the
 * editor, the local move vector (dvecX, dvecY, dvecZ) is turned into _globalDirection through
 * _last_frame's rotation before OnTick runs. CalculateDisplacement then scales that vector by the
 * frame time.
 */
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class BasicCritterAI : ScriptComponentBehaviour
    {
        private const float _rotationRadiansPerSec = 0.6f;

        private enum CritterState
        {
            idle = 0,
            moving = 1,
            no_where_to_go = 2
        };

        private CritterState _state;
        public string idle_animation;
        public string moving_animation;
        public string skeleton_name;
        public float dvecX;
        public float dvecY;
        public float dvecZ;
        public bool allign_to_terrain;
        /// <summary>
        /// Index into _positionsToCircle. It starts at -1, so DecideNextTarget must run before
        /// DirectionToGo, IsDestinationReached or the rotation methods index the list.
        /// </summary>
        int _nextPositionToGo = -1;

        private float _acculumated_time;
        private MatrixFrame _last_frame;
        private List<Vec3> _positionsToCircle;
        private Vec3 _globalDirection;

        private Timer _editorTimer;

        public void ReadTags()
        {
            _positionsToCircle = base.Scene.FindEntitiesWithTag("critter_move_point").Select(e => e.GetFrame().origin).ToList();
        }

        public Vec3 DirectionToGo()
        {
            var direction = _positionsToCircle[_nextPositionToGo] - _last_frame.origin;
            direction.Normalize();
            return direction;
        }

        public bool IsDestinationReached()
        {
            // Arrival means a squared distance below 1, that is, within 1 unit of the target
            // point.
            return (_positionsToCircle[_nextPositionToGo] - _last_frame.origin).LengthSquared < 1;
        }

        public bool IsDirectionCorrect()
        {
            var targetDirection = _globalDirection;
            targetDirection.Normalize();
            var dp = Vec3.DotProduct(targetDirection, DirectionToGo());
            // True when the dot product of the two unit vectors is above 0.99, which is an angle
            // of roughly 8 degrees or less.
            return System.Math.Abs(1 - dp) < 0.01;
        }

        public void RotateCritterToTarget(float dt)
        {
            var directionToGo = DirectionToGo();
            var targetDirection = _globalDirection;
            targetDirection.Normalize();

            // The sign of the z component of the cross product gives the side to turn toward,
            // measured about the vertical axis.
            bool rotateLeft = Vec3.CrossProduct(directionToGo, targetDirection).z < 0;
            var angleLeftToRotate = (float)System.Math.Acos(Vec3.DotProduct(targetDirection, DirectionToGo()));

            // At 0.6 rad/s, a dt of 0.5 allows 0.3 rad. If only 0.2 rad is left, the step is cut
            // to 0.2 so the turn does not overshoot.
            var rotationAmount = _rotationRadiansPerSec * dt;
            if (rotationAmount > angleLeftToRotate)
            {
                rotationAmount = angleLeftToRotate;
            }

            if (!rotateLeft)
            {
                rotationAmount *= -1;
            }

            _globalDirection.RotateAboutZ(rotationAmount);
            // The heading vector and the frame are turned by the same angle so they stay in step.
            _last_frame.rotation.RotateAboutUp(rotationAmount);
        }


        public BasicCritterAI()
        {
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Needs at least one point in _positionsToCircle, because the chosen index is used
        /// directly by DirectionToGo.
        /// </summary>
        public void DecideNextTarget()
        {
            // RandomFloat times Count gives an index from 0 to Count - 1; with a single point the
            // current index is kept.
            var index = (int)(MBRandom.RandomFloat * _positionsToCircle.Count);
            while (index == _nextPositionToGo && _positionsToCircle.Count > 1)
            {
                index = (int)(MBRandom.RandomFloat * _positionsToCircle.Count);
            }

            _nextPositionToGo = index;
        }

        protected internal override void OnEditorTick(float dt)
        {
            base.OnEditorTick(dt);

            Vec3 localMoveDirection = new Vec3(dvecX, dvecY, dvecZ);
            this._globalDirection = _last_frame.rotation.TransformToParent(localMoveDirection);
            OnTick(dt);
            // When the timer fires, rereads the move points and lets a critter stuck with nowhere
            // to go become idle again once points exist. It then starts a new repeating 5-second
            // timer.
            if (_editorTimer != null && _editorTimer.Check(_acculumated_time))
            {
                ReadTags();
                if (_state == CritterState.no_where_to_go && _positionsToCircle.Count > 0)
                {
                    _state = CritterState.idle;
                }
                _editorTimer = new Timer(_acculumated_time, 5f, true);
            }
        }

        /// <summary>
        /// The length of _globalDirection acts as speed per second. Example: a vector of length 2
        /// with dt 0.25 gives a 0.5-unit step.
        /// </summary>
        public Vec3 CalculateDisplacement(float dt)
        {
            return _globalDirection * dt;
        }
    }
}
