/*
 * Tests the C# transform helpers in both LuaUtil classes, the global one and the one found first
 * by the unqualified name from this namespace, along with a few startup components. Most tests
 * build a child under a parent that has been moved, so world and local results differ and each
 * helper's space can be checked. The two LuaUtil classes share names but differ in their lerps:
 * one takes a direct fraction, the other multiplies a speed by the frame's deltaTime, which is why
 * those tests call EngineHost.Step first. Results are compared with a tolerance of 1e-3 on each
 * component.
 */
using UnityEngine;
using Xunit;

namespace GameTemplate.Tests
{
    public class TransformAndStartupTests : TestScene
    {
        private static readonly Vector3 Right = new Vector3(1, 0, 0);
        private static readonly Vector3 Back = new Vector3(0, 0, -1);

        /// <summary>
        /// Float comparisons use a tolerance because rotations and lerps rarely produce exact
        /// values, for example 0.7071 for a 45-degree forward vector.
        /// </summary>
        private static void Near(float expected, float actual)
        {
            Assert.InRange(actual, expected - 1e-3f, expected + 1e-3f);
        }

        private static void Near(Vector3 expected, Vector3 actual)
        {
            Near(expected.x, actual.x);
            Near(expected.y, actual.y);
            Near(expected.z, actual.z);
        }

        /// <summary>
        /// The child keeps its local origin, so its world position equals parentPos; the parent is
        /// moved after parenting, which carries the child along with it.
        /// </summary>
        private static Transform Child(Vector3 parentPos)
        {
            Transform child = new GameObject("child").transform;
            child.SetParent(new GameObject("parent").transform);
            child.parent.position = parentPos;
            return child;
        }

        [Fact]
        public void GlobalLuaUtil_PositionsForwardLookAtAndReset()
        {
            Transform t = Child(new Vector3(10, 0, 0));
            // With the parent at x=10, a local (1,2,3) reads back as world (11,2,3); a world
            // (4,5,6) in turn stores local (-6,5,6).
            global::LuaUtil.SetLocalPos(t, 1, 2, 3);
            float x, y, z;
            global::LuaUtil.GetPos(t, out x, out y, out z);
            Near(new Vector3(11, 2, 3), new Vector3(x, y, z));
            global::LuaUtil.SetPos(t, 4, 5, 6);
            Near(new Vector3(-6, 5, 6), t.localPosition);
            global::LuaUtil.SetForward(t, 1, 0, 0);
            global::LuaUtil.GetForward(t, out x, out y, out z);
            Near(Right, new Vector3(x, y, z));
            // The child sits at (4,5,6), so looking at (4,5,-4) points straight down -z, which is
            // Back.
            global::LuaUtil.LookAt(t, 4, 5, -4);
            Near(Back, t.forward);
            global::LuaUtil.ResetRotation(t);
            Near(Vector3.forward, t.forward);
        }

        [Fact]
        public void GameTemplateLuaUtil_PositionsForwardLookAtAndReset()
        {
            Transform t = Child(new Vector3(10, 0, 0));
            LuaUtil.SetLocalPos(t, 1, 2, 3);
            float x, y, z;
            LuaUtil.GetPos(t, out x, out y, out z);
            Near(new Vector3(11, 2, 3), new Vector3(x, y, z));
            LuaUtil.SetPos(t, 4, 5, 6);
            Near(new Vector3(-6, 5, 6), t.localPosition);
            LuaUtil.SetForward(t, 1, 0, 0);
            LuaUtil.GetForward(t, out x, out y, out z);
            Near(Right, new Vector3(x, y, z));
            LuaUtil.LookAt(t, 4, 5, -4);
            Near(Back, t.forward);
            LuaUtil.ResetRotation(t);
            Near(Vector3.forward, t.forward);
        }

        [Fact]
        public void GameTemplateLuaUtil_LerpsTakeAFraction()
        {
            Transform t = Child(new Vector3(10, 0, 0));
            // Each call covers half the remaining distance: 10 to 15, then 15 to 17.5.
            LuaUtil.SetPosLerp(t, 20, 0, 0, 0.5f);
            LuaUtil.SetPosLerp(t, 20, 0, 0, 0.5f);
            Near(new Vector3(17.5f, 0, 0), t.position);
            // The local position is (7.5,0,0) at this point, and halfway to (0,4,0) gives
            // (3.75,2,0).
            LuaUtil.SetLocalPosLerp(t, 0, 4, 0, 0.5f);
            Near(new Vector3(3.75f, 2, 0), t.localPosition);
            // Halfway from +z toward +x leaves a 45-degree forward of (0.7071, 0, 0.7071).
            LuaUtil.SetForwardLerp(t, 1, 0, 0, 0.5f);
            Near(new Vector3(0.7071f, 0, 0.7071f), t.forward);
        }

        [Fact]
        public void GlobalLuaUtil_LerpsMoveSpeedTimesDeltaTime()
        {
            // A frame has to run first so that deltaTime is set. The expected 12 for a speed of 10
            // means a fraction of 0.2 of the gap from 10 to 20, and the later steps use that same
            // 0.2 (speed 10) and 0.5 (speed 25).
            EngineHost.Step();
            Transform t = Child(new Vector3(10, 0, 0));
            global::LuaUtil.SetPosLerp(t, 20, 0, 0, 10);
            Near(new Vector3(12, 0, 0), t.position);
            // The local position is now (2,0,0), and 0.2 of the way to (2,10,0) is (2,2,0).
            global::LuaUtil.SetLocalPosLerp(t, 2, 10, 0, 10);
            Near(new Vector3(2, 2, 0), t.localPosition);
            global::LuaUtil.SetForwardLerp(t, 1, 0, 0, 25);
            Near(new Vector3(0.7071f, 0, 0.7071f), t.forward);
        }

        [Fact]
        public void GameTemplateLuaUtil_CalcScreenPos_ProjectsThroughMainCamera()
        {
            // An untagged camera is created first, so the result has to come from the camera
            // tagged MainCamera and not from whichever camera was created first.
            new GameObject("other camera", typeof(Camera));
            GameObject main = new GameObject("main camera", typeof(Camera));
            main.tag = "MainCamera";
            main.transform.position = new Vector3(2, 0, 0);
            Transform target = new GameObject("target").transform;
            // The target lies straight down the main camera's +z axis at depth 10; no camera is
            // passed, and the expected result is (600,300,0).
            target.position = new Vector3(2, 0, 10);
            RectTransform rect = (RectTransform)new GameObject("canvas", typeof(RectTransform)).transform;
            rect.position = new Vector3(40, 60, 5);
            float x, y, z;
            LuaUtil.CalcScreenPos(target, rect, null, out x, out y, out z);
            Near(new Vector3(600, 300, 0), new Vector3(x, y, z));
        }

        [Fact]
        public void GlobalLuaUtil_CalcScreenPos_HitsRectPlaneOrFallsBack()
        {
            GameObject main = new GameObject("main camera", typeof(Camera));
            main.tag = "MainCamera";
            main.transform.position = new Vector3(50, 0, 0);
            Camera cam = new GameObject("ui camera", typeof(Camera)).GetComponent<Camera>();
            Transform target = new GameObject("target").transform;
            target.position = new Vector3(1, 2, 10);
            RectTransform rect = (RectTransform)new GameObject("canvas", typeof(RectTransform)).transform;
            rect.position = new Vector3(0, 0, 20);
            float x, y, z;
            // With the rect plane at z=20, in front of the target at z=10, the expected x and y
            // are the target's (1,2) doubled, the same ratio as 20 to 10.
            global::LuaUtil.CalcScreenPos(target, rect, cam, out x, out y, out z);
            Near(new Vector3(2, 4, 10), new Vector3(x, y, z));
            // Moving the rect plane behind the camera makes the call take its other path, which is
            // expected to give (0,2,10).
            rect.position = new Vector3(0, 0, -20);
            global::LuaUtil.CalcScreenPos(target, rect, cam, out x, out y, out z);
            Near(new Vector3(0, 2, 10), new Vector3(x, y, z));
        }

        [Fact]
        public void GameTemplateLuaUtil_UpdateSnakeRenders_StaysSnapsOrMoves()
        {
            EngineHost.Step();
            Transform[] segments = { new GameObject("0").transform, new GameObject("1").transform, new GameObject("2").transform };
            segments[1].position = new Vector3(0, 0, 5);
            // The three segments start 10, 0.5 and 2 units from their points. They are expected to
            // land on the point, stay put, and move 0.1 toward it, in that order.
            LuaUtil.UpdateSnakeRenders(segments, new float[] { 10, 0.5f, 0 }, new float[] { 0, 0, 2 }, new float[] { 0, 5, 0 }, 5, 0.5f, 3, 1);
            Near(new Vector3(10, 0, 0), segments[0].position);
            Near(Right, segments[0].forward);
            Near(new Vector3(0, 0, 5), segments[1].position);
            Near(Vector3.forward, segments[1].forward);
            Near(new Vector3(0, 0.1f, 0), segments[2].position);
            Near(Right, segments[2].forward);

            // A head that stays on its point is still what the body turns toward.
            segments[1].position = new Vector3(10, 0, 5);
            // Segment 0 is already on its point (10,0,0), and segment 1 at (10,0,5) is expected to
            // face -z toward it.
            LuaUtil.UpdateSnakeRenders(segments, new float[] { 10, 10, 0 }, new float[] { 0, 2, 0.1f }, new float[] { 0, 5, 0 }, 5, 0.5f, 3, 1);
            Near(Back, segments[1].forward);
        }

        [Fact]
        public void GlobalLuaUtil_UpdateSnakeRenders_HeadLandsOnPointAndBodyIsHeldWithinReach()
        {
            Transform[] segments = new Transform[4];
            for (int i = 0; i < segments.Length; i++)
            {
                segments[i] = new GameObject(i.ToString()).transform;
            }
            segments[0].position = new Vector3(10, 10, 10);
            segments[1].position = new Vector3(2, 102, 3);
            segments[2].position = new Vector3(3, 2, 3);
            segments[3].position = new Vector3(4, 2, 3);
            // All the points lie on y=2. The head is expected to land exactly on its point, while
            // segment 1, which starts 100 above, is expected at (2,5,3).
            global::LuaUtil.UpdateSnakeRenders(segments, new float[] { 1, 2, 3, 4 }, new float[] { 2, 2, 2, 2 }, new float[] { 3, 3, 3, 3 }, 1, 10, 5, 0.02f);
            Near(new Vector3(1, 2, 3), segments[0].position);
            Near(new Vector3(2, 5, 3), segments[1].position);
        }

        [Fact]
        public void SphereMirror_MirrorsUOnStart()
        {
            GameObject go = new GameObject("sphere", typeof(MeshFilter));
            // Two u values cover an inner point and the edge: 0.25 mirrors to 0.75 and 1 to 0,
            // while v is left unchanged.
            go.GetComponent<MeshFilter>().mesh = new Mesh { uv = new[] { new Vector2(0.25f, 0.4f), new Vector2(1, 0) } };
            go.AddComponent<SphereMirror>();
            // The mirroring happens on start, so a frame has to run before the uv array is read.
            EngineHost.Step();
            Vector2[] uv = go.GetComponent<MeshFilter>().mesh.uv;
            Assert.Equal(new Vector2(0.75f, 0.4f), uv[0]);
            Assert.Equal(new Vector2(0, 0), uv[1]);
        }

        [Fact]
        public void IsNull_TrueOnceDestroyed()
        {
            GameObject go = new GameObject("live");
            Assert.False(go.IsNull());
            Object.Destroy(go);
            // The destruction becomes visible only after the next frame, and IsNull becomes true
            // once that frame has run.
            EngineHost.Step();
            Assert.True(go.IsNull());
        }

        [Fact]
        public void BuglyInit_PassesAppIdAndEnablesReporting()
        {
            // The two properties are put into other states through reflection first, so the
            // assertions below show that Init sets them and did not simply find them already set.
            typeof(BuglyAgent).GetProperty("ExceptionHandlerEnabled").SetValue(null, false);
            typeof(BuglyAgent).GetProperty("AutoReportLogLevel").SetValue(null, (LogSeverity)(-1));
            // An empty id is replaced by the literal id string asserted on the next line, and
            // reporting is enabled at log level Log.
            BuglyManager.Init("");
            Assert.Equal("YOUR_BUGLY_APP_ID", BuglyAgent.AppId);
            Assert.True(BuglyAgent.ExceptionHandlerEnabled);
            Assert.Equal(LogSeverity.Log, BuglyAgent.AutoReportLogLevel);
            BuglyManager.Init("abc");
            Assert.Equal("abc", BuglyAgent.AppId);
            // Only the empty string is replaced: null passes through to AppId unchanged.
            BuglyManager.Init(null);
            Assert.Null(BuglyAgent.AppId);
        }
    }
}
