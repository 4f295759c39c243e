/*
 * Declares the managed signatures through which mission code calls native engine functions, one
 * method per native name given in its EngineMethod attribute; every entry passes false as the
 * attribute's second argument. Nearly every method takes a UIntPtr mission handle first, the same
 * type CreateMission returns. The few without one take only plain values or a replay file path.
 * Results come back as return values or through ref and out parameters. Array arguments travel
 * with an explicit count or size, because the length is not read from the array itself.
 */
using System;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
	/// <summary>
	/// The engine's mission functions that the managed side calls. Each method binds to the native
	/// function named in its EngineMethod attribute; ScriptingInterfaceOfIMBMission implements it.
	/// </summary>
	[ScriptingInterfaceBase]
	internal interface IMBMission
	{
		[EngineMethod("clear_resources", false)]
		void ClearResources(UIntPtr missionPointer);

		/// <summary>
		/// CreateMission is the only method here that takes the managed Mission object. It returns
		/// a UIntPtr of the same type that the other methods take as missionPointer.
		/// </summary>
		[EngineMethod("create_mission", false)]
		UIntPtr CreateMission(Mission mission);

		[EngineMethod("tick_agents_and_teams_async", false)]
		void tickAgentsAndTeamsAsync(UIntPtr missionPointer, float dt);

		[EngineMethod("clear_agent_actions", false)]
		void ClearAgentActions(UIntPtr missionPointer);

		[EngineMethod("clear_missiles", false)]
		void ClearMissiles(UIntPtr missionPointer);

		/// <summary>
		/// isMissionReset is passed straight to the native clear_corpses function, so one call
		/// covers both an ordinary clear and a reset; the native side decides how the flag changes
		/// the work.
		/// </summary>
		[EngineMethod("clear_corpses", false)]
		void ClearCorpses(UIntPtr missionPointer, bool isMissionReset);

		[EngineMethod("get_pause_ai_tick", false)]
		bool GetPauseAITick(UIntPtr missionPointer);

		[EngineMethod("set_pause_ai_tick", false)]
		void SetPauseAITick(UIntPtr missionPointer, bool I);

		[EngineMethod("get_clear_scene_timer_elapsed_time", false)]
		float GetClearSceneTimerElapsedTime(UIntPtr missionPointer);

		[EngineMethod("reset_first_third_person_view", false)]
		void ResetFirstThirdPersonView(UIntPtr missionPointer);

		/// <summary>
		/// Unlike ResetFirstThirdPersonView just above, SetCameraIsFirstPerson takes no mission
		/// handle, so the value it passes is not tied to any mission pointer.
		/// </summary>
		[EngineMethod("set_camera_is_first_person", false)]
		void SetCameraIsFirstPerson(bool value);

		/// <summary>
		/// Both the frame and the attenuation position go by ref, so the native side gets
		/// references to the caller's variables. GetCameraFrame below hands the frame back as a
		/// return value instead.
		/// </summary>
		[EngineMethod("set_camera_frame", false)]
		void SetCameraFrame(UIntPtr missionPointer, ref MatrixFrame cameraFrame, float zoomFactor, ref Vec3 attenuationPosition);

		[EngineMethod("get_camera_frame", false)]
		MatrixFrame GetCameraFrame(UIntPtr missionPointer);

		[EngineMethod("get_is_loading_finished", false)]
		bool GetIsLoadingFinished(UIntPtr missionPointer);

		[EngineMethod("clear_scene", false)]
		void ClearScene(UIntPtr missionPointer);

		/// <summary>
		/// The initializer record goes by ref, so the caller must pass an assigned
		/// MissionInitializerRecord variable rather than a temporary value.
		/// </summary>
		[EngineMethod("initialize_mission", false)]
		void InitializeMission(UIntPtr missionPointer, ref MissionInitializerRecord rec);

		[EngineMethod("finalize_mission", false)]
		void FinalizeMission(UIntPtr missionPointer);

		[EngineMethod("get_time", false)]
		float GetTime(UIntPtr missionPointer);

		[EngineMethod("get_average_fps", false)]
		float GetAverageFps(UIntPtr missionPointer);

		/// <summary>
		/// GetCombatType and SetCombatType exchange the combat type as a raw int. Any caller that
		/// keeps it as another type must convert with the same mapping in both directions.
		/// </summary>
		[EngineMethod("get_combat_type", false)]
		int GetCombatType(UIntPtr missionPointer);

		[EngineMethod("set_combat_type", false)]
		void SetCombatType(UIntPtr missionPointer, int combatType);

		/// <summary>
		/// RayCastForClosestAgent returns the Agent directly and reports the hit distance through
		/// ref CollisionDistance. The two limb variants return a bool and write the bone index, and
		/// in the first case the agent index, through ref parameters. ExcludeAgentIndex and
		/// GivenAgentIndex are plain int agent indices.
		/// </summary>
		[EngineMethod("ray_cast_for_closest_agent", false)]
		Agent RayCastForClosestAgent(UIntPtr missionPointer, Vec3 SourcePoint, Vec3 RayFinishPoint, int ExcludeAgentIndex, ref float CollisionDistance, float RayThickness);

		[EngineMethod("ray_cast_for_closest_agents_limbs", false)]
		bool RayCastForClosestAgentsLimbs(UIntPtr missionPointer, Vec3 SourcePoint, Vec3 RayFinishPoint, int ExcludeAgentIndex, ref float CollisionDistance, ref int AgentIndex, ref sbyte BoneIndex);

		[EngineMethod("ray_cast_for_given_agents_limbs", false)]
		bool RayCastForGivenAgentsLimbs(UIntPtr missionPointer, Vec3 SourcePoint, Vec3 RayFinishPoint, int GivenAgentIndex, ref float CollisionDistance, ref sbyte BoneIndex);

		[EngineMethod("get_number_of_teams", false)]
		int GetNumberOfTeams(UIntPtr missionPointer);

		[EngineMethod("reset_teams", false)]
		void ResetTeams(UIntPtr missionPointer);

		[EngineMethod("add_team", false)]
		int AddTeam(UIntPtr missionPointer);

		[EngineMethod("restart_record", false)]
		void RestartRecord(UIntPtr missionPointer);

		[EngineMethod("is_position_inside_boundaries", false)]
		bool IsPositionInsideBoundaries(UIntPtr missionPointer, Vec2 position);

		/// <summary>
		/// The direction, the original position and the penalty all go by ref, so a penalty can be
		/// written back to the caller. The alternative position comes back as the return value.
		/// </summary>
		[EngineMethod("get_alternate_position_for_navmeshless_or_out_of_bounds_position", false)]
		WorldPosition GetAlternatePositionForNavmeshlessOrOutOfBoundsPosition(UIntPtr ptr, ref Vec2 directionTowards, ref WorldPosition originalPosition, ref float positionPenalty);

		/// <summary>
		/// AddMissile passes the weapon stats as an array with weaponStatsDataLength beside it,
		/// which tells the native side how many entries to read. It should therefore not exceed the
		/// array's real length. AddMissileSingleUsage below takes a single WeaponStatsData through
		/// an in reference instead. Both return an int and hand the missile entity back through out
		/// missileEntity.
		/// </summary>
		[EngineMethod("add_missile", false)]
		int AddMissile(UIntPtr missionPointer, bool isPrediction, int shooterAgentIndex, in WeaponData weaponData, WeaponStatsData[] weaponStatsData, int weaponStatsDataLength, float damageBonus, ref Vec3 position, ref Vec3 direction, ref Mat3 orientation, float baseSpeed, float speed, bool addRigidBody, UIntPtr entityPointer, int forcedMissileIndex, bool isPrimaryWeaponShot, out UIntPtr missileEntity);

		[EngineMethod("add_missile_single_usage", false)]
		int AddMissileSingleUsage(UIntPtr missionPointer, bool isPrediction, int shooterAgentIndex, in WeaponData weaponData, in WeaponStatsData weaponStatsData, float damageBonus, ref Vec3 position, ref Vec3 direction, ref Mat3 orientation, float baseSpeed, float speed, bool addRigidBody, UIntPtr entityPointer, int forcedMissileIndex, bool isPrimaryWeaponShot, out UIntPtr missileEntity);

		[EngineMethod("get_missile_collision_point", false)]
		Vec3 GetMissileCollisionPoint(UIntPtr missionPointer, Vec3 missileStartingPosition, Vec3 missileDirection, float missileStartingSpeed, in WeaponData weaponData);

		/// <summary>
		/// RemoveMissile and PrepareMissileWeaponForDrop identify a missile by an int index, the
		/// same type the two AddMissile variants return.
		/// </summary>
		[EngineMethod("remove_missile", false)]
		void RemoveMissile(UIntPtr missionPointer, int missileIndex);

		/// <summary>
		/// These two ballistic helpers take no mission handle, so every input they use comes
		/// through their parameters. weaponStatsData is passed by ref and needs an assigned
		/// variable.
		/// </summary>
		[EngineMethod("get_missile_vertical_aim_correction", false)]
		float GetMissileVerticalAimCorrection(Vec3 vecToTarget, float missileStartingSpeed, ref WeaponStatsData weaponStatsData, float airFrictionConstant);

		[EngineMethod("get_missile_range", false)]
		float GetMissileRange(float missileStartingSpeed, float heightDifference);

		[EngineMethod("prepare_missile_weapon_for_drop", false)]
		void PrepareMissileWeaponForDrop(UIntPtr missionPointer, int missileIndex);

		[EngineMethod("add_particle_system_burst_by_name", false)]
		void AddParticleSystemBurstByName(UIntPtr missionPointer, string particleSystem, ref MatrixFrame frame, bool synchThroughNetwork);

		[EngineMethod("tick", false)]
		void Tick(UIntPtr missionPointer, float dt);

		[EngineMethod("idle_tick", false)]
		void IdleTick(UIntPtr missionPointer, float dt);

		/// <summary>
		/// The three sound calls differ in their parameters. MakeSoundWithParameter adds one
		/// SoundEventParameter. MakeSoundOnlyOnRelatedPeer drops the prediction and reliability
		/// flags and keeps one related agent argument. All three identify the sound by an int code.
		/// </summary>
		[EngineMethod("make_sound", false)]
		void MakeSound(UIntPtr pointer, int nativeSoundCode, Vec3 position, bool soundCanBePredicted, bool isReliable, int relatedAgent1, int relatedAgent2);

		[EngineMethod("make_sound_with_parameter", false)]
		void MakeSoundWithParameter(UIntPtr pointer, int nativeSoundCode, Vec3 position, bool soundCanBePredicted, bool isReliable, int relatedAgent1, int relatedAgent2, SoundEventParameter parameter);

		[EngineMethod("make_sound_only_on_related_peer", false)]
		void MakeSoundOnlyOnRelatedPeer(UIntPtr pointer, int nativeSoundCode, Vec3 position, int relatedAgent);

		[EngineMethod("add_sound_alarm_factor_to_agents", false)]
		void AddSoundAlarmFactorToAgents(UIntPtr pointer, int ownerId, Vec3 position, float alarmFactor);

		[EngineMethod("get_enemy_alarm_state_indicator", false)]
		int GetEnemyAlarmStateIndicator(UIntPtr missionPointer);

		[EngineMethod("get_player_alarm_indicator", false)]
		float GetPlayerAlarmIndicator(UIntPtr missionPointer);

		/// <summary>
		/// The body capsule, the crouched capsule, the animation data and the spawn data all go by
		/// ref. The outcome returns as a Mission.AgentCreationResult value. monsterFlag travels as
		/// a raw ulong.
		/// </summary>
		[EngineMethod("create_agent", false)]
		Mission.AgentCreationResult CreateAgent(UIntPtr missionPointer, ulong monsterFlag, int forcedAgentIndex, bool isFemale, ref AgentSpawnData spawnData, ref CapsuleData bodyCapsule, ref CapsuleData crouchedBodyCapsule, ref AnimationSystemData animationSystemData, int instanceNo);

		[EngineMethod("get_position_of_missile", false)]
		Vec3 GetPositionOfMissile(UIntPtr missionPointer, int index);

		[EngineMethod("get_velocity_of_missile", false)]
		Vec3 GetVelocityOfMissile(UIntPtr missionPointer, int index);

		[EngineMethod("get_missile_has_rigid_body", false)]
		bool GetMissileHasRigidBody(UIntPtr missionPointer, int index);

		/// <summary>
		/// AddBoundary pairs the point array with boundaryPointCount. Both AddBoundary and
		/// RemoveBoundary name a boundary by string and return a bool. GetBoundaryCount and
		/// GetBoundaryName let callers list the boundaries by int index.
		/// </summary>
		[EngineMethod("add_boundary", false)]
		bool AddBoundary(UIntPtr missionPointer, string name, Vec2[] boundaryPoints, int boundaryPointCount, bool isAllowanceInside);

		[EngineMethod("remove_boundary", false)]
		bool RemoveBoundary(UIntPtr missionPointer, string name);

		/// <summary>
		/// GetBoundaryPoints fills a buffer the caller supplies. boundaryPointOffset is where
		/// reading starts, boundaryPointsSize is the buffer's capacity, and retrievedPointCount
		/// comes back by ref. If the offset counts points, a 25-point boundary read through a
		/// 10-slot buffer takes offsets 0, 10 and 20 and retrieves 10, 10 and 5.
		/// </summary>
		[EngineMethod("get_boundary_points", false)]
		void GetBoundaryPoints(UIntPtr missionPointer, string name, int boundaryPointOffset, Vec2[] boundaryPoints, int boundaryPointsSize, ref int retrievedPointCount);

		[EngineMethod("get_boundary_count", false)]
		int GetBoundaryCount(UIntPtr missionPointer);

		[EngineMethod("get_boundary_radius", false)]
		float GetBoundaryRadius(UIntPtr missionPointer, string name);

		[EngineMethod("get_boundary_name", false)]
		string GetBoundaryName(UIntPtr missionPointer, int boundaryIndex);

		[EngineMethod("get_closest_boundary_position", false)]
		Vec2 GetClosestBoundaryPosition(UIntPtr missionPointer, Vec2 position);

		[EngineMethod("get_navigation_points", false)]
		bool GetNavigationPoints(UIntPtr missionPointer, ref NavigationData navigationData);

		[EngineMethod("set_navigation_face_cost_with_id_around_position", false)]
		void SetNavigationFaceCostWithIdAroundPosition(UIntPtr missionPointer, int navigationFaceId, Vec3 position, float cost);

		[EngineMethod("pause_mission_scene_sounds", false)]
		void PauseMissionSceneSounds(UIntPtr missionPointer);

		[EngineMethod("resume_mission_scene_sounds", false)]
		void ResumeMissionSceneSounds(UIntPtr missionPointer);

		/// <summary>
		/// The record calls take the mission handle, except StartRecording, which takes nothing.
		/// ProcessRecordUntilTime advances to a given time, and EndOfRecord returns a bool that the
		/// caller can check between such calls.
		/// </summary>
		[EngineMethod("process_record_until_time", false)]
		void ProcessRecordUntilTime(UIntPtr missionPointer, float time);

		[EngineMethod("end_of_record", false)]
		bool EndOfRecord(UIntPtr missionPointer);

		[EngineMethod("record_current_state", false)]
		void RecordCurrentState(UIntPtr missionPointer);

		[EngineMethod("start_recording", false)]
		void StartRecording();

		[EngineMethod("backup_record_to_file", false)]
		void BackupRecordToFile(UIntPtr missionPointer, string fileName, string gameType, string sceneLevels);

		[EngineMethod("restore_record_from_file", false)]
		void RestoreRecordFromFile(UIntPtr missionPointer, string fileName);

		[EngineMethod("clear_record_buffers", false)]
		void ClearRecordBuffers(UIntPtr missionPointer);

		/// <summary>
		/// The five replay getters take a PlatformFilePath and no mission handle, so they need only
		/// the replay's path, not a live mission pointer.
		/// </summary>
		[EngineMethod("get_scene_name_for_replay", false)]
		string GetSceneNameForReplay(PlatformFilePath replayName);

		[EngineMethod("get_game_type_for_replay", false)]
		string GetGameTypeForReplay(PlatformFilePath replayName);

		[EngineMethod("get_scene_levels_for_replay", false)]
		string GetSceneLevelsForReplay(PlatformFilePath replayName);

		[EngineMethod("get_atmosphere_name_for_replay", false)]
		string GetAtmosphereNameForReplay(PlatformFilePath replayName);

		[EngineMethod("get_atmosphere_season_for_replay", false)]
		int GetAtmosphereSeasonForReplay(PlatformFilePath replayName);

		/// <summary>
		/// GetClosestEnemy and GetClosestAlly share one signature: a team index, a position and a
		/// search radius, returning an Agent.
		/// </summary>
		[EngineMethod("get_closest_enemy", false)]
		Agent GetClosestEnemy(UIntPtr missionPointer, int teamIndex, Vec3 position, float radius);

		[EngineMethod("get_closest_ally", false)]
		Agent GetClosestAlly(UIntPtr missionPointer, int teamIndex, Vec3 position, float radius);

		[EngineMethod("is_agent_in_proximity_map", false)]
		bool IsAgentInProximityMap(UIntPtr missionPointer, int agentIndex);

		[EngineMethod("has_any_agents_of_team_around", false)]
		bool HasAnyAgentsOfTeamAround(UIntPtr missionPointer, Vec3 origin, float radius, int teamNo);

		/// <summary>
		/// Both counts come back through ref ints. C# requires ref arguments to be definitely
		/// assigned, so callers must initialise allyCount and enemyCount before the call.
		/// </summary>
		[EngineMethod("get_agent_count_around_position", false)]
		void GetAgentCountAroundPosition(UIntPtr missionPointer, int teamIndex, Vec2 position, float radius, ref int allyCount, ref int enemyCount);

		[EngineMethod("find_agent_with_index", false)]
		Agent FindAgentWithIndex(UIntPtr missionPointer, int index);

		/// <summary>
		/// SetRandomDecideTimeOfAgents and GetAverageMoraleOfAgents take agent indices as an int
		/// array with agentCount passed alongside. The count is not derived from the array, so the
		/// two must agree.
		/// </summary>
		[EngineMethod("set_random_decide_time_of_agents", false)]
		void SetRandomDecideTimeOfAgents(UIntPtr missionPointer, int agentCount, int[] agentIndices, float minAIReactionTime, float maxAIReactionTime);

		[EngineMethod("get_average_morale_of_agents", false)]
		float GetAverageMoraleOfAgents(UIntPtr missionPointer, int agentCount, int[] agentIndices);

		[EngineMethod("get_best_slope_towards_direction", false)]
		WorldPosition GetBestSlopeTowardsDirection(UIntPtr missionPointer, ref WorldPosition centerPosition, float halfsize, ref WorldPosition referencePosition);

		/// <summary>
		/// Every tuning value for the defending-slope search is passed as its own float. The call
		/// therefore depends on argument order: swapping two floats still compiles.
		/// </summary>
		[EngineMethod("get_best_slope_angle_height_pos_for_defending", false)]
		WorldPosition GetBestSlopeAngleHeightPosForDefending(UIntPtr missionPointer, WorldPosition enemyPosition, WorldPosition defendingPosition, int sampleSize, float distanceRatioAllowedFromDefendedPos, float distanceSqrdAllowedFromBoundary, float cosinusOfBestSlope, float cosinusOfMaxAcceptedSlope, float minSlopeScore, float maxSlopeScore, float excessiveSlopePenalty, float nearConeCenterRatio, float nearConeCenterBonus, float heightDifferenceCeiling, float maxDisplacementPenalty);

		/// <summary>
		/// Results go into a fixed stack-array struct passed by ref, with agentsArrayOffset and
		/// retrievedAgentCount alongside. A caller wanting more agents than one batch holds can
		/// repeat the call with a larger offset. friendOrEnemyOrAll selects the filter as a plain
		/// int.
		/// </summary>
		[EngineMethod("get_nearby_agents_aux", false)]
		void GetNearbyAgentsAux(UIntPtr missionPointer, Vec2 center, float radius, int teamIndex, int friendOrEnemyOrAll, int agentsArrayOffset, ref EngineStackArray.StackArray40Int agentIds, ref int retrievedAgentCount);

		[EngineMethod("get_weighted_point_of_enemies", false)]
		Vec2 GetWeightedPointOfEnemies(UIntPtr missionPointer, int agentIndex, Vec2 basePoint);

		/// <summary>
		/// nearestAvailableUnitPosition is a ref output beside the bool result, so callers can read
		/// it after the call as well as the availability answer.
		/// </summary>
		[EngineMethod("is_formation_unit_position_available", false)]
		bool IsFormationUnitPositionAvailable(UIntPtr missionPointer, ref WorldPosition orderPosition, ref WorldPosition unitPosition, ref WorldPosition nearestAvailableUnitPosition, float manhattanDistance);

		/// <summary>
		/// This is the only method whose handle parameter is named scenePointer rather than
		/// missionPointer.
		/// </summary>
		[EngineMethod("get_straight_path_to_target", false)]
		WorldPosition GetStraightPathToTarget(UIntPtr scenePointer, Vec2 targetPosition, WorldPosition startingPosition, float samplingDistance, bool stopAtObstacle);

		/// <summary>
		/// The four modifier setters each take a single float per mission handle: one for bow,
		/// crossbow and throwing speed, and one for range.
		/// </summary>
		[EngineMethod("set_bow_missile_speed_modifier", false)]
		void SetBowMissileSpeedModifier(UIntPtr missionPointer, float modifier);

		[EngineMethod("set_crossbow_missile_speed_modifier", false)]
		void SetCrossbowMissileSpeedModifier(UIntPtr missionPointer, float modifier);

		[EngineMethod("set_throwing_missile_speed_modifier", false)]
		void SetThrowingMissileSpeedModifier(UIntPtr missionPointer, float modifier);

		[EngineMethod("set_missile_range_modifier", false)]
		void SetMissileRangeModifier(UIntPtr missionPointer, float modifier);

		[EngineMethod("set_last_movement_key_pressed", false)]
		void SetLastMovementKeyPressed(UIntPtr missionPointer, Agent.MovementControlFlag lastMovementKeyPressed);

		[EngineMethod("fast_forward_mission", false)]
		void FastForwardMission(UIntPtr missionPointer, float startTime, float endTime);

		[EngineMethod("get_debug_agent", false)]
		int GetDebugAgent(UIntPtr missionPointer);

		[EngineMethod("set_debug_agent", false)]
		void SetDebugAgent(UIntPtr missionPointer, int index);

		[EngineMethod("add_ai_debug_text", false)]
		void AddAiDebugText(UIntPtr missionPointer, string text);

		/// <summary>
		/// ProximityMapBeginSearch returns a search struct that ProximityMapFindNext takes by ref.
		/// Any state the find-next call updates therefore lives in the caller's variable, and that
		/// same variable must be passed to each later find-next call.
		/// </summary>
		[EngineMethod("proximity_map_begin_search", false)]
		AgentProximityMap.ProximityMapSearchStructInternal ProximityMapBeginSearch(UIntPtr missionPointer, Vec2 searchPos, float searchRadius);

		[EngineMethod("proximity_map_find_next", false)]
		void ProximityMapFindNext(UIntPtr missionPointer, ref AgentProximityMap.ProximityMapSearchStructInternal searchStruct);

		[EngineMethod("proximity_map_max_search_radius", false)]
		float ProximityMapMaxSearchRadius(UIntPtr missionPointer);

		[EngineMethod("get_biggest_agent_collision_padding", false)]
		float GetBiggestAgentCollisionPadding(UIntPtr missionPointer);

		[EngineMethod("set_mission_corpse_fade_out_time_in_seconds", false)]
		void SetMissionCorpseFadeOutTimeInSeconds(UIntPtr missionPointer, float corpseFadeOutTimeInSeconds);

		[EngineMethod("set_report_stuck_agents_mode", false)]
		void SetReportStuckAgentsMode(UIntPtr missionPointer, bool value);

		/// <summary>
		/// fileCount and rankCount are the only sizes passed with the four arrays, so their lengths
		/// are not sent separately. orderPosition and direction go by value.
		/// </summary>
		[EngineMethod("batch_formation_unit_positions", false)]
		void BatchFormationUnitPositions(UIntPtr missionPointer, Vec2i[] orderedPositionIndices, Vec2[] orderedLocalPositions, int[] availabilityTable, WorldPosition[] globalPositionTable, WorldPosition orderPosition, Vec2 direction, int fileCount, int rankCount);

		/// <summary>
		/// ToggleDisableFallAvoid takes no mission handle or other argument and returns a bool.
		/// </summary>
		[EngineMethod("toggle_disable_fall_avoid", false)]
		bool ToggleDisableFallAvoid();

		[EngineMethod("get_water_level_at_position", false)]
		float GetWaterLevelAtPosition(UIntPtr missionPointer, Vec2 position);
	}
}

