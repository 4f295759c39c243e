/*
 * Each test assigns lambdas to static call_*Delegate fields, calls the matching MBAPI or
 * MBSoundManager wrapper, and checks what reached the lambda and what came back. Strings travel as
 * zero-terminated UTF-8 byte arrays, objects as integer managed ids with 0 for null, and arrays as
 * pointers. The delegate fields are static and keep their last assignment after a test ends. The
 * assembly-wide setting that disables parallel runs keeps two tests from overwriting the same
 * field at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using ManagedCallbacks;
using TaleWorlds.DotNet;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using Xunit;

namespace Tests.Engine
{
    /// <summary>
    /// The managed side of the engine's functions: each test sets a native function pointer as the
    /// engine would and calls through the interface the engine start put in MBAPI.
    /// </summary>
    public class NativeInterfaceTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the module is initialised before every test.
        /// </summary>
        public NativeInterfaceTests()
        {
            new Module(new List<string>()).Initialize();
        }

        private static string Utf8(byte[] bytes)
        {
            // Decodes up to the first zero byte and keeps null as null; an array without a zero
            // byte makes IndexOf return −1 and GetString throw.
            return bytes == null ? null : Encoding.UTF8.GetString(bytes, 0, Array.IndexOf(bytes, (byte)0));
        }

        [Fact]
        public void AgentCallsPassStringsAsTerminatedUtf8()
        {
            List<string> received = new List<string>();
            int bufferLength = 0;
            ScriptingInterfaceOfIMBAgent.call_GetNativeActionIndexDelegate = actionName =>
            {
                received.Add(Utf8(actionName));
                bufferLength = actionName?.Length ?? -1;
                return received.Count;
            };

            Assert.Equal(1, MBAPI.IMBAgent.GetNativeActionIndex("act_strike_overhead"));
            Assert.Equal(2, MBAPI.IMBAgent.GetNativeActionIndex("é"));
            // Short names arrive in a 1024-byte buffer, including "é", which takes two UTF-8
            // bytes.
            Assert.Equal(1024, bufferLength);
            string longName = new string('a', 2000);
            MBAPI.IMBAgent.GetNativeActionIndex(longName);
            // A 2000-character name no longer fits, so the buffer is sized to its bytes plus the
            // terminator: 2001.
            Assert.Equal(2001, bufferLength);
            // Null reaches the engine as a null array, which Utf8 records as null.
            MBAPI.IMBAgent.GetNativeActionIndex(null);

            Assert.Equal(new[] { "act_strike_overhead", "é", longName, null }, received);
        }

        [Fact]
        public void AgentCallsPassAndResolveManagedIds()
        {
            Agent enemy = new Agent(null, null);
            int sentId = -1;
            ScriptingInterfaceOfIMBAgent.call_GetImmediateEnemyDelegate = agentPointer => agentPointer == (UIntPtr)5 ? enemy.GetManagedId() : 0;
            ScriptingInterfaceOfIMBAgent.call_SetMonoObjectDelegate = (agentPointer, monoObject) => sentId = monoObject;
            ScriptingInterfaceOfIMBAgent.call_GetAgentFacialAnimationDelegate = agentPointer =>
            {
                Managed.ReturnValueFromEngine = "talking";
                return agentPointer == (UIntPtr)5 ? 1 : 0;
            };

            // The engine answers with a managed id; the wrapper maps it back to the same Agent
            // object and maps id 0 to null.
            Assert.Same(enemy, MBAPI.IMBAgent.GetImmediateEnemy((UIntPtr)5));
            Assert.Null(MBAPI.IMBAgent.GetImmediateEnemy((UIntPtr)6));
            MBAPI.IMBAgent.SetMonoObject((UIntPtr)5, enemy);
            Assert.Equal(enemy.GetManagedId(), sentId);
            MBAPI.IMBAgent.SetMonoObject((UIntPtr)5, null);
            // A null object is sent as id 0.
            Assert.Equal(0, sentId);
            // The string result travels through Managed.ReturnValueFromEngine and is returned only
            // when the delegate returns 1; with 0 the result is null.
            Assert.Equal("talking", MBAPI.IMBAgent.GetAgentFacialAnimation((UIntPtr)5));
            Assert.Null(MBAPI.IMBAgent.GetAgentFacialAnimation((UIntPtr)6));
        }

        [Fact]
        public void AgentCallsPinArraysTheEngineReadsAndWrites()
        {
            float[] read = null;
            ScriptingInterfaceOfIMBAgent.call_UpdateDrivenPropertiesDelegate = (agentPointer, values) =>
            {
                read = new float[3];
                // The engine reads the caller's array through the pointer, here all three floats.
                Marshal.Copy(values, read, 0, 3);
            };
            ScriptingInterfaceOfIMBAgent.call_GetDebugValuesDelegate = (UIntPtr agentPointer, IntPtr values, ref int valueCount) =>
            {
                Marshal.Copy(new[] { 4f, 5f }, 0, values, 2);
                valueCount = 2;
            };

            MBAPI.IMBAgent.UpdateDrivenProperties(UIntPtr.Zero, new[] { 1.5f, 2.5f, 3.5f });
            float[] debugValues = new float[4];
            int count = 0;
            MBAPI.IMBAgent.GetDebugValues(UIntPtr.Zero, debugValues, ref count);

            Assert.Equal(new[] { 1.5f, 2.5f, 3.5f }, read);
            Assert.Equal(2, count);
            // The engine writes 2 values into the caller's 4-element array and reports the count
            // by ref; the last two slots keep their zeros.
            Assert.Equal(new[] { 4f, 5f, 0f, 0f }, debugValues);
        }

        [Fact]
        public void MissionCallsMarshalIdsArraysAndSeveralStrings()
        {
            Mission mission = new Mission();
            Agent agent = new Agent(null, null);
            // Echoes the id back as a pointer, so the result shows which id was sent: the
            // mission's own id, or 0 for null.
            ScriptingInterfaceOfIMBMission.call_CreateMissionDelegate = missionId => (UIntPtr)(uint)missionId;
            ScriptingInterfaceOfIMBMission.call_FindAgentWithIndexDelegate = (missionPointer, index) => index == 3 ? agent.GetManagedId() : 0;
            ScriptingInterfaceOfIMBMission.call_GetAverageMoraleOfAgentsDelegate = (missionPointer, agentCount, agentIndices) =>
            {
                int[] indices = new int[agentCount];
                Marshal.Copy(agentIndices, indices, 0, agentCount);
                return (float)(indices[0] + indices[1]) / agentCount;
            };
            string[] record = null;
            ScriptingInterfaceOfIMBMission.call_BackupRecordToFileDelegate = (missionPointer, fileName, gameType, sceneLevels) => record = new[] { Utf8(fileName), Utf8(gameType), Utf8(sceneLevels) };

            Assert.Equal((UIntPtr)(uint)mission.GetManagedId(), MBAPI.IMBMission.CreateMission(mission));
            Assert.Equal(UIntPtr.Zero, MBAPI.IMBMission.CreateMission(null));
            Assert.Same(agent, MBAPI.IMBMission.FindAgentWithIndex(UIntPtr.Zero, 3));
            // The two indices arrive through the pointer: (4 + 6) / 2 = 5.
            Assert.Equal(5f, MBAPI.IMBMission.GetAverageMoraleOfAgents(UIntPtr.Zero, 2, new[] { 4, 6 }));
            MBAPI.IMBMission.BackupRecordToFile(UIntPtr.Zero, "replay.mbr", "Captain", "level_1 siege");
            // Each of the three strings gets its own terminated buffer.
            Assert.Equal(new[] { "replay.mbr", "Captain", "level_1 siege" }, record);
        }

        [Fact]
        public void SoundManagerReachesTheEngineAndKeepsEmptyNamesBack()
        {
            List<string> events = new List<string>();
            ScriptingInterfaceOfIMBSoundManager.call_GetGlobalIndexOfEventDelegate = eventFullName =>
            {
                events.Add(Utf8(eventFullName));
                return 12;
            };
            object loaded = "unset";
            ScriptingInterfaceOfIMBSoundManager.call_LoadEventFileDelegate = (path, decompressSamples) => loaded = Utf8(path);
            Vec3 listenerOrigin = default(Vec3);
            ScriptingInterfaceOfIMBSoundManager.call_SetListenerFrameDelegate = (ref MatrixFrame frame) =>
            {
                listenerOrigin = frame.origin;
                frame.origin.x = 99f;
            };
            MatrixFrame listener = new MatrixFrame(Mat3.Identity, new Vec3(1f, 2f, 3f));

            Assert.Equal(12, MBSoundManager.GetEventGlobalIndex("event:/ui/panels/click"));
            // Empty and null names return −1 without reaching the engine, so only the first name
            // is recorded.
            Assert.Equal(-1, MBSoundManager.GetEventGlobalIndex(""));
            Assert.Equal(-1, MBSoundManager.GetEventGlobalIndex(null));
            MBSoundManager.LoadEventFile(null, true);
            MBSoundManager.SetListenerFrame(listener);

            Assert.Equal(new[] { "event:/ui/panels/click" }, events);
            // A null path reaches the engine as null, replacing the "unset" marker.
            Assert.Null(loaded);
            Assert.Equal(2f, listenerOrigin.y);
            // The engine's write of 99 into the frame does not reach the caller's listener, whose
            // x stays 1.
            Assert.Equal(1f, listener.origin.x);
        }
    }
}
