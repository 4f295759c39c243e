/*
 * Each tick counts enemy agents of both teams within InteractionDistance of the flag's starting
 * position and turns those counts into a signed rate for Progress. Capture is resolved only on a
 * server or in offline play, while clients receive Progress through ReadFromNetwork. Crossing the
 * halfway mark in either direction raises Refresh with the banner to show. AdjustElevation sinks
 * the flag most deeply at Progress 0.5. OnMissionReset restores the starting side and zero
 * progress.
 */
using System;
using NetworkMessages.FromServer;
using TaleWorlds.Core;
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.Network.Messages;

namespace TaleWorlds.MountAndBlade
{
    /// <summary>
    /// Capture flag: opponents standing within InteractionDistance push Progress toward 1, and at 1
    /// the flag changes sides.
    /// </summary>
    public class CapturePoint : SynchedMissionObject, IOrderable, IOrderableWithInteractionArea
    {
        /// <summary>
        /// Radius used both for counting agents around the flag and for
        /// IsPointInsideInteractionArea.
        /// </summary>
        public float InteractionDistance = 2f;
        /// <summary>
        /// Seconds needed to go from 0 to 1 when the capture balance is exactly 1.
        /// </summary>
        public float InteractionTime = 5f;
        public BattleSideEnum Side;
        /// <summary>
        /// Side at OnInit. Restored by OnMissionReset and compared against by
        /// IsCapturedByOpponents.
        /// </summary>
        private BattleSideEnum initialSide;
        public float Progress { get; protected set; }
        public bool IsCapturedByOpponents { get { return Side == initialSide.GetOppositeSide(); } }


        /// <summary>
        /// Global frame captured at OnInit. It is the centre for agent counts and the base that
        /// AdjustElevation lowers.
        /// </summary>
        private MatrixFrame initialFrame = MatrixFrame.Identity;
        /// <summary>
        /// Raised with the banner to display, only when visuals are updated and the matching banner
        /// has been set.
        /// </summary>
        public event Action<CapturePoint, Banner> Refresh;
        private Banner attackerBanner;
        private Banner defenderBanner;
        private bool UpdateVisuals { get { return !GameNetwork.IsDedicatedServer; } } // Always update if offline

        protected internal override void OnInit()
        {
            base.OnInit();
            initialFrame = GameEntity.GetGlobalFrame();
            initialSide = Side;
            if (UpdateVisuals)
            {
                RefreshCapturePoint();
            }
        }

        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);
            // Without a mission that has both an attacker and a defender team, nothing changes
            // this tick.
            if (Mission.Current == null || Mission.Current.AttackerTeam == null || Mission.Current.DefenderTeam == null)
                return;

            int attackerEnemyCount = Mission.Current.GetNearbyEnemyAgentCount(Mission.Current.AttackerTeam, initialFrame.origin.AsVec2, InteractionDistance);
            int defenderEnemyCount = Mission.Current.GetNearbyEnemyAgentCount(Mission.Current.DefenderTeam, initialFrame.origin.AsVec2, InteractionDistance);
            // The enemies of the owning side are the opponents; the enemies of the other side are
            // the owners.
            int opponentCount = Side == BattleSideEnum.Attacker ? attackerEnemyCount : defenderEnemyCount;
            int ownerCount = Side == BattleSideEnum.Attacker ? defenderEnemyCount : attackerEnemyCount;
            // Each owner counts twice against the opponents. Example: 3 opponents and 1 owner give
            // 3 - 2 = 1.
            int captureBalance = opponentCount - 2 * ownerCount;
            // With nobody in range the balance is -1, so progress drains back toward 0 at
            // 1/InteractionTime per second.
            if (opponentCount == 0 && ownerCount == 0)
            {
                captureBalance = -1;
            }
            float oldProgress = Progress;
            // Example: a balance of 1, dt 0.1 and InteractionTime 5 add 0.02 per tick, so 50 ticks
            // take Progress from 0 to 1.
            Progress += captureBalance * dt / InteractionTime;
            // Checked before clamping so that an overshoot past 1 triggers capture. OnCaptured
            // sets Progress to 0, so the clamp below leaves it there.
            if (Progress > 1f && !GameNetwork.IsClientOrReplay)
            {
                OnCaptured();
            }
            // Refreshes only when 0.5 is crossed, in either direction, because that is where
            // RefreshCapturePoint switches banners.
            if (oldProgress <= 0.5f && Progress > 0.5f)
            {
                RefreshCapturePoint();
            }

            if (oldProgress > 0.5f && Progress <= 0.5f)
            {
                RefreshCapturePoint();
            }

            Progress = MBMath.ClampFloat(Progress, 0, 1);
            AdjustElevation();
        }

        /// <summary>
        /// Lowers the flag from initialFrame by a tent-shaped amount that peaks at Progress 0.5.
        /// Example: a box 4 units tall gives a maxHeight of 2, so the flag sinks 1 unit at Progress
        /// 0.5 and 0.6 units at 0.3 or 0.7. The frame is only set when the multiplier is above
        /// zero.
        /// </summary>
        protected void AdjustElevation()
        {
            var maxHeight = (GameEntity.GetBoundingBoxMax() - GameEntity.GetBoundingBoxMin()).z; // Maximum depth the flag will dig itself into the ground
            maxHeight *= 0.5f; // Make it 50% deep initially

            float multiplier = Progress;
            if (multiplier > 0.5f)
            {
                multiplier = 1f - multiplier;
            }

            if (multiplier > 0)
            {
                MatrixFrame newFrame = initialFrame;
                newFrame.Elevate(maxHeight * multiplier * -1f);
                GameEntity.SetGlobalFrame(newFrame);
            }
        }

        /// <summary>
        /// Hands the flag to the other side and starts its progress again from zero.
        /// </summary>
        protected void OnCaptured()
        {
            Progress = 0f;
            Side = Side.GetOppositeSide();
            RefreshCapturePoint();
        }

        protected internal override void OnEditorTick(float dt)
        {
            base.OnEditorTick(dt);
            if (MBEditor.IsEntitySelected(GameEntity))
            {
                // Draws the interaction radius on the terrain only while the entity is selected in
                // the editor.
                DebugExtensions.RenderDebugCircleOnTerrain(Scene, GameEntity.GetGlobalFrame(), InteractionDistance, 2852192000u, true, false);
            }
        }

        /// <summary>
        /// Past the halfway mark the banner of the side opposite Side is shown; otherwise the
        /// owner's banner is shown. If the chosen banner is still null because SetTableauBanners
        /// has not run, no event is raised.
        /// </summary>
        private void RefreshCapturePoint()
        {
            if (!UpdateVisuals)
                return;

            Banner banner = null;
            if (Side == BattleSideEnum.Attacker)
            {
                if (Progress > 0.5f)
                    banner = defenderBanner;
                else
                    banner = attackerBanner;
            }
            else if (Side == BattleSideEnum.Defender)
            {
                if (Progress > 0.5f)
                    banner = attackerBanner;
                else
                    banner = defenderBanner;
            }

            if (banner != null)
            {
                Refresh?.Invoke(this, banner);
            }
        }

        /// <summary>
        /// Stores both banners and refreshes at once so the current state is shown right away.
        /// </summary>
        public void SetTableauBanners(Banner attackerBanner, Banner defenderBanner)
        {
            this.attackerBanner = attackerBanner;
            this.defenderBanner = defenderBanner;
            RefreshCapturePoint();
        }

        /// <summary>
        /// Zero progress gives a multiplier of 0, so AdjustElevation leaves the entity's frame as
        /// it is.
        /// </summary>
        protected internal override void OnMissionReset()
        {
            base.OnMissionReset();
            Progress = 0f;
            Side = initialSide;
            AdjustElevation();
        }

        /// <summary>
        /// Gives a move order to either side.
        /// </summary>
        public OrderType GetOrder(BattleSideEnum side)
        {
            return OrderType.Move;
        }

        public override void WriteToNetwork()
        {
            base.WriteToNetwork();
            // Progress is written after the base data; ReadFromNetwork reads in the same order.
            GameNetworkMessage.WriteFloatToPacket(Progress, CompressionMission.CapturePointProgressCompressionInfo);
        }

        public override bool ReadFromNetwork()
        {
            bool result = true;
            result = result && base.ReadFromNetwork();
            float progress = GameNetworkMessage.ReadFloatFromPacket(CompressionMission.CapturePointProgressCompressionInfo, ref result);
            // On a failed read, Progress and elevation keep their previous values and false is
            // returned.
            if (result)
            {
                Progress = progress;
                AdjustElevation();
            }
            return result;
        }

        public bool IsPointInsideInteractionArea(Vec3 point)
        {
            // Compares squared distances from the entity's current global position. Example: with
            // radius 2, a point 1.9 units away is inside.
            return GameEntity.GlobalPosition.DistanceSquared(point) < InteractionDistance * InteractionDistance;
        }

        public override int GetHashCode()
        {
            // Includes Progress, so the hash changes as capture progresses.
            return MBCommon.Hash(base.GetHashCode(), Progress);
        }
    }
}
