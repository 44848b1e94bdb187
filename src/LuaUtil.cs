/*
 * Static helpers for Lua that read and write a Transform's position, forward and rotation as
 * separate floats. They also project a world target into a UI rectangle and move a chain of snake
 * segments along a path of points. The Lerp variants scale speed by frame time, so they ease
 * toward the target over repeated calls.
 */
using UnityEngine;
using XLua;
using UnityEngine.Events;
using DG.Tweening;

public class LuaUtil
{
    public static void GetPos(Transform trans, out float px, out float py, out float pz)
    {
        px = trans.position.x;
        py = trans.position.y;
        pz = trans.position.z;
    }

    public static void GetForward(Transform trans, out float px, out float py, out float pz)
    {
        px = trans.forward.x;
        py = trans.forward.y;
        pz = trans.forward.z;
    }

    public static void SetPos(Transform trans, float px, float py, float pz)
    {
        trans.position = new Vector3(px, py, pz);
    }

    /// <summary>
    /// Each call covers speed times deltaTime of the remaining gap, so speed 10 at 0.02 s moves 20
    /// percent; Lerp clamps that fraction at 1.
    /// </summary>
    public static void SetPosLerp(Transform trans, float px, float py, float pz, float speed)
    {
        trans.position = Vector3.Lerp(trans.position, new Vector3(px, py, pz), speed * Time.deltaTime);
    }

    public static void SetLocalPos(Transform trans, float px, float py, float pz)
    {
        trans.localPosition = new Vector3(px, py, pz);
    }

    public static void SetLocalPosLerp(Transform trans, float px, float py, float pz, float speed)
    {
        trans.localPosition = Vector3.Lerp(trans.localPosition, new Vector3(px, py, pz), speed * Time.deltaTime);
    }

    public static void SetForward(Transform trans, float px, float py, float pz)
    {
        trans.forward = new Vector3(px, py, pz);
    }

    public static void SetForwardLerp(Transform trans, float px, float py, float pz, float speed)
    {
        trans.forward = Vector3.Lerp(trans.forward, new Vector3(px, py, pz), speed * Time.deltaTime);
    }

    public static void LookAt(Transform trans, float px, float py, float pz)
    {
        trans.LookAt(new Vector3(px, py, pz));
    }

    public static void ResetRotation(Transform trans)
    {
        trans.rotation = Quaternion.identity;
    }

    public static void CalcScreenPos(Transform target, RectTransform rect, Camera cam, out float x, out float y, out float z)
    {
        // z is the depth in front of cam, negative behind it.
        Vector3 screenPos = cam.WorldToScreenPoint(target.position);

        Vector3 pos;
        // When the screen point cannot be mapped onto the rectangle's plane, x falls back to 0 and
        // y falls back to the target's world y.
        bool had = RectTransformUtility.ScreenPointToWorldPointInRectangle(rect, new Vector2(screenPos.x, screenPos.y), cam, out pos);
        if (had)
        {
            x = pos.x;
            y = pos.y;
        }
        else
        {
            x = 0.0f;
            y = target.position.y;
        }

        z = screenPos.z;
    }

    /// <summary>
    /// Pulls each segment toward nearby path points, then holds segment i within dis of point i.
    /// xs, ys and zs need at least renders.Length entries; empty renders does nothing.
    /// </summary>
    public static void UpdateSnakeRenders(Transform[] renders, float[] xs, float[] ys, float[] zs, float power, float length, float speed,float dTime)
    {
        // Flooring power at 0.2 keeps the division in a and b away from zero and from negative
        // values.
        power = Mathf.Max(0.2f, power);
        for (int i = 0; i < renders.Length; i++)
        {
            // Pull strength fades along the body: with 10 segments and power 1, segment 3 gives 1
            // - 0.6 = 0.4, and segment 4 onward clamps to 0.2.
            float a = 1 - ((float)i * 2 / renders.Length) / power;
            a = Mathf.Clamp(a, 0.2f, 1);
            float b = 1 - ((float)i * 2 / renders.Length) / power;
            b = Mathf.Clamp(b, 0.2f, 1);
            Vector3 vl = (new Vector3(0f, ys[0], zs[0]) - renders[i].position).normalized;
            Vector3 vl2 = Vector3.Lerp(new Vector3(xs[0], 0f, zs[0]) - renders[i].position, vl, 0.5f).normalized;
            for (int j = 0; j < renders.Length; j++)
            {
                // The reach radius grows with j; with length 10, 10 segments and a = 1 it is 0.6 *
                // j, so point 0 attracts only at zero distance.
                float value = 2 * 0.3f * length / renders.Length / a * j;
                Vector2 point = new Vector2(xs[j], ys[j]);
                Vector2 segment = new Vector2(renders[i].position.x, renders[i].position.y);
                Vector2 toPoint = point - segment;
                // Distance is checked in x and y only, so z plays no part in choosing which points
                // pull.
                if (toPoint.magnitude > value)
                    continue;
                renders[i].position = Vector3.Lerp(renders[i].position, new Vector3(xs[j], ys[j], zs[j]), speed * dTime * b);
            }
            Vector3 v0 = (renders[i].position - new Vector3(xs[i], ys[i], zs[i]));
            // With t = 1 this yields v0.normalized, so only the direction of v0 is kept.
            Vector3 v = Vector3.Lerp(v0, v0.normalized, 1f);
            float dis = 2f * 0.3f * length / renders.Length / a * i;
            // Places the segment on the line from point i toward its current spot, no farther than
            // dis; segment 0 always lands exactly on point 0 because its dis is 0.
            renders[i].position = new Vector3(xs[i], ys[i], zs[i]) + v.normalized * Mathf.Min(v0.magnitude, dis);
            Vector3 vl1 = (renders[i].position - renders[0].position).normalized;
            // Because vl2 is normalized, its magnitude is 1 and forward becomes vl2, or vl1 when
            // vl2 is zero.
            renders[i].forward = Vector3.Lerp(vl1, vl2, vl2.magnitude);
        }
    }
}
