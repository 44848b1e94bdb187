/*
 * Lets Lua scripts work with Unity transforms using separate x, y, z numbers instead of Vector3
 * values. Most methods read or write one transform's world position, local position, forward
 * direction or rotation. CalcScreenPos maps a world point into a UI rectangle. UpdateSnakeRenders
 * moves a chain of segments toward per-segment target points once per call, scaled by frame time.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
namespace GameTemplate;

[LuaCallCSharp]
public class LuaUtil
{
    /// <summary>
    ///获取对象位置
    /// </summary>
    /// <param name="obj"> 需要获取的目标对象 </param>
    /// <param name="x">获取的x位置</param>
    /// <param name="y">获取的y位置</param>
    /// <param name="z">获取的z位置</param>
    public static void GetPos(Transform obj, out float x, out float y, out float z)
    {
        x = obj.position.x;
        y = obj.position.y;
        z = obj.position.z;
    }

    /// <summary>
    ///获取对象朝向
    /// </summary>
    /// <param name="obj"> 需要获取的目标对象 </param>
    /// <param name="x">获取的x朝向</param>
    /// <param name="y">获取的y朝向</param>
    /// <param name="z">获取的z朝向</param>
    public static void GetForward(Transform obj, out float x, out float y, out float z)
    {
        x = obj.forward.x;
        y = obj.forward.y;
        z = obj.forward.z;
    }

    public static void SetPos(Transform obj, float x, float y, float z)
    {
        obj.position = new Vector3(x,y,z);
    }

    /// <summary>
    /// lerp_time is a fraction, not a duration: Vector3.Lerp clamps it to 0..1. From (0,0,0) toward
    /// (10,0,0), a value of 0.1 gives (1,0,0), 0 leaves the transform in place, and 1 or more snaps
    /// it to the target.
    /// </summary>
    public static void SetPosLerp(Transform obj, float x, float y,float z, float lerp_time)
    {
        obj.position = Vector3.Lerp(obj.position,new Vector3(x,y,z),lerp_time);
    }

    public static void SetLocalPos(Transform obj, float x, float y, float z)
    {
        obj.localPosition = new Vector3(x,y,z);
    }

    public static void SetLocalPosLerp(Transform obj, float x, float y,float z, float lerp_time)
    {
        obj.localPosition = Vector3.Lerp(obj.localPosition,new Vector3(x,y,z),lerp_time);
    }
    
    public static void SetForward(Transform obj, float x, float y, float z)
    {
        obj.forward = new Vector3(x,y,z);
    }

    public static void SetForwardLerp(Transform obj, float x, float y,float z, float lerp_time)
    {
        obj.forward = Vector3.Lerp(obj.forward,new Vector3(x,y,z),lerp_time);
    }

    public static void LookAt(Transform obj, float x, float y, float z)
    {
        obj.LookAt(new Vector3(x,y,z), Vector3.up);
    }

    public static void ResetRotation(Transform obj)
    {
        obj.rotation = Quaternion.identity;
    }
    
    //把目标世界坐标转换到UI坐标
    public static void CalcScreenPos(
        Transform target,
        RectTransform root_rect, Camera ui_camera,
        out float x, out float y, out float z)
    {
        // Only this world-to-screen step uses Camera.main; ui_camera serves just to map that
        // screen point into root_rect's local space, relative to its pivot.
        var screenPos = Camera.main.WorldToScreenPoint(target.transform.position);
        var v2 = new Vector2(screenPos.x, screenPos.y);
        Vector2 pos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(root_rect, v2, ui_camera, out pos);
        x = pos.x;
        y = pos.y;
        // z is always 0 because the result is a 2D point in the rectangle.
        z = 0;
        
    }

    public static void UpdateSnakeRenders(
        Transform[] renderList,
        float[] xList,
        float[] yList,
        float[] zList,
        float moveSpeed,
        float minMoveDis,
        float maxMoveDis,
        float bodyRotLerp
    )
    {
        var lastPos = renderList.Length > 0 ? renderList[0].transform.position : Vector3.zero;
        // xList, yList and zList need at least renderList.Length entries, or the indexing throws;
        // an empty renderList does nothing.
        for (int i = 0; i < renderList.Length; i++)
        {
            var parentPos = new Vector3(xList[i], yList[i],zList[i]);
            var selfPos = renderList[i].transform.position;
            var dist = Vector3.Distance(parentPos,selfPos);
            // Segments within minMoveDis of their target neither move nor turn, and they leave
            // lastPos unchanged.
            if (dist > minMoveDis)
            {
                var dir = parentPos - selfPos;
                // The head faces its target at once; each body segment instead turns part of the
                // way toward lastPos, by bodyRotLerp.
                if (i == 0)
                {
                    renderList[i].transform.LookAt(parentPos);
                }
                else
                {
                    // lastPos is where the last segment that moved this frame ended up, or the head
                    // when none has moved.
                    var backDir = lastPos - selfPos;
                    var resDir = Vector3.Lerp(renderList[i].transform.forward,backDir.normalized,bodyRotLerp);
                    renderList[i].transform.forward = resDir;
                }

                // Example: a segment at (0,0,0) with target (2,0,0), minMoveDis below 2, moveSpeed
                // 5, a 0.02 s frame and maxMoveDis 3 steps to (0.1,0,0). With target (4,0,0),
                // farther than maxMoveDis, it jumps straight to the target.
                if (dist < maxMoveDis)
                {
                    parentPos = selfPos+dir.normalized*Time.deltaTime * moveSpeed;
                }
                renderList[i].transform.position = parentPos;
                lastPos = parentPos;
            }
        }
    }
    
}
