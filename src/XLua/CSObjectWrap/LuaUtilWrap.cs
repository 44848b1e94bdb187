/*
 * Exposes LuaUtil's static methods to Lua through xLua. __Register fills the LuaUtil class table
 * with one native callback per method. Each callback reads its arguments from the Lua stack, calls
 * the matching LuaUtil method and pushes any out values back as numbers. Transforms, cameras and
 * arrays are converted by the ObjectTranslator found for the calling Lua state, while plain
 * numbers are read with lua_tonumber. Every callback catches C# exceptions and turns them into Lua
 * errors, so a failure shows up as an error in the calling script.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class LuaUtilWrap
    {
        /// <summary>
        /// Registration has two halves. The object half gets no methods, fields or metamethods,
        /// since LuaUtil has no instance members. The class half binds each static method under the
        /// name scripts call it by, with __CreateInstance as the constructor. Scripts look
        /// functions up by these strings, so changing a string breaks its callers even when the C#
        /// method is unchanged.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator belongs to this Lua state and converts Unity objects between the two
            // sides.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LuaUtil);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 13, 0, 0);
            Utils.RegisterFunc(L, -4, "GetPos", _m_GetPos_xlua_st_);
            Utils.RegisterFunc(L, -4, "GetForward", _m_GetForward_xlua_st_);
            Utils.RegisterFunc(L, -4, "SetPos", _m_SetPos_xlua_st_);
            Utils.RegisterFunc(L, -4, "SetPosLerp", _m_SetPosLerp_xlua_st_);
            Utils.RegisterFunc(L, -4, "SetLocalPos", _m_SetLocalPos_xlua_st_);
            Utils.RegisterFunc(L, -4, "SetLocalPosLerp", _m_SetLocalPosLerp_xlua_st_);
            Utils.RegisterFunc(L, -4, "SetForward", _m_SetForward_xlua_st_);
            Utils.RegisterFunc(L, -4, "SetForwardLerp", _m_SetForwardLerp_xlua_st_);
            Utils.RegisterFunc(L, -4, "LookAt", _m_LookAt_xlua_st_);
            Utils.RegisterFunc(L, -4, "ResetRotation", _m_ResetRotation_xlua_st_);
            Utils.RegisterFunc(L, -4, "CalcScreenPos", _m_CalcScreenPos_xlua_st_);
            Utils.RegisterFunc(L, -4, "UpdateSnakeRenders", _m_UpdateSnakeRenders_xlua_st_);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A construction call is accepted only when the stack holds exactly one value; any
                // other count skips this block and ends in the argument error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    LuaUtil instance = new LuaUtil();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                // luaL_error raises a Lua error carrying the exception text and does not return
                // normally; the int result only satisfies the callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LuaUtil constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetPos_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua arguments start at stack index 1, so the Transform is the script's first
                // argument.
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px, py, pz;
                LuaUtil.GetPos(trans, out px, out py, out pz);
                LuaAPI.lua_pushnumber(L, px);
                LuaAPI.lua_pushnumber(L, py);
                LuaAPI.lua_pushnumber(L, pz);
                // Returning 3 tells Lua that three results were pushed, so the script receives the
                // position as three values in x, y, z order.
                return 3;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetForward_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px, py, pz;
                LuaUtil.GetForward(trans, out px, out py, out pz);
                LuaAPI.lua_pushnumber(L, px);
                LuaAPI.lua_pushnumber(L, py);
                LuaAPI.lua_pushnumber(L, pz);
                return 3;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetPos_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                // lua_tonumber gives 0 for a missing or non-numeric argument, so a call with only
                // x and y places the transform at z = 0 instead of failing.
                float px = (float)LuaAPI.lua_tonumber(L, 2);
                float py = (float)LuaAPI.lua_tonumber(L, 3);
                float pz = (float)LuaAPI.lua_tonumber(L, 4);
                LuaUtil.SetPos(trans, px, py, pz);
                // Returning 0 means the script gets no results back.
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetPosLerp_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px = (float)LuaAPI.lua_tonumber(L, 2);
                float py = (float)LuaAPI.lua_tonumber(L, 3);
                float pz = (float)LuaAPI.lua_tonumber(L, 4);
                // This fifth argument becomes lerp_time, a 0..1 blend fraction rather than a
                // speed; if it is omitted it reads as 0 and the transform does not move.
                float speed = (float)LuaAPI.lua_tonumber(L, 5);
                LuaUtil.SetPosLerp(trans, px, py, pz, speed);
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetLocalPos_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px = (float)LuaAPI.lua_tonumber(L, 2);
                float py = (float)LuaAPI.lua_tonumber(L, 3);
                float pz = (float)LuaAPI.lua_tonumber(L, 4);
                LuaUtil.SetLocalPos(trans, px, py, pz);
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetLocalPosLerp_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px = (float)LuaAPI.lua_tonumber(L, 2);
                float py = (float)LuaAPI.lua_tonumber(L, 3);
                float pz = (float)LuaAPI.lua_tonumber(L, 4);
                float speed = (float)LuaAPI.lua_tonumber(L, 5);
                // The fifth argument is the blend fraction for the local position, with the same 0
                // default when it is omitted.
                LuaUtil.SetLocalPosLerp(trans, px, py, pz, speed);
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetForward_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px = (float)LuaAPI.lua_tonumber(L, 2);
                float py = (float)LuaAPI.lua_tonumber(L, 3);
                float pz = (float)LuaAPI.lua_tonumber(L, 4);
                // The vector need not be normalized; only its direction sets the forward.
                LuaUtil.SetForward(trans, px, py, pz);
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetForwardLerp_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px = (float)LuaAPI.lua_tonumber(L, 2);
                float py = (float)LuaAPI.lua_tonumber(L, 3);
                float pz = (float)LuaAPI.lua_tonumber(L, 4);
                float speed = (float)LuaAPI.lua_tonumber(L, 5);
                LuaUtil.SetForwardLerp(trans, px, py, pz, speed);
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LookAt_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                float px = (float)LuaAPI.lua_tonumber(L, 2);
                float py = (float)LuaAPI.lua_tonumber(L, 3);
                float pz = (float)LuaAPI.lua_tonumber(L, 4);
                // LuaUtil.LookAt fixes the up hint, so scripts only choose the point to face.
                LuaUtil.LookAt(trans, px, py, pz);
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ResetRotation_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform trans = (Transform)translator.GetObject(L, 1, typeof(Transform));
                // Only the Transform is read; any further arguments are ignored.
                LuaUtil.ResetRotation(trans);
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CalcScreenPos_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Transform target = (Transform)translator.GetObject(L, 1, typeof(Transform));
                // The script passes the target, the UI root RectTransform and the UI camera in
                // that order; the world camera is not an argument because CalcScreenPos uses
                // Camera.main.
                RectTransform rect = (RectTransform)translator.GetObject(L, 2, typeof(RectTransform));
                Camera cam = (Camera)translator.GetObject(L, 3, typeof(Camera));
                float x, y, z;
                // Results come back to the script in the order x, y, z.
                LuaUtil.CalcScreenPos(target, rect, cam, out x, out y, out z);
                LuaAPI.lua_pushnumber(L, x);
                LuaAPI.lua_pushnumber(L, y);
                LuaAPI.lua_pushnumber(L, z);
                // CalcScreenPos always sets z to 0, but it is still pushed so scripts get three
                // values like the other getters.
                return 3;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateSnakeRenders_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The first four arguments must convert to a Transform array and three float
                // arrays, each at least as long as the Transform array.
                Transform[] renders = (Transform[])translator.GetObject(L, 1, typeof(Transform[]));
                float[] xs = (float[])translator.GetObject(L, 2, typeof(float[]));
                float[] ys = (float[])translator.GetObject(L, 3, typeof(float[]));
                float[] zs = (float[])translator.GetObject(L, 4, typeof(float[]));
                // Arguments 5 to 8 reach UpdateSnakeRenders by position as moveSpeed, minMoveDis,
                // maxMoveDis and bodyRotLerp. For example, the value at position 6 is the distance
                // under which a segment stays put, and position 8 is the rotation blend fraction.
                float power = (float)LuaAPI.lua_tonumber(L, 5);
                float length = (float)LuaAPI.lua_tonumber(L, 6);
                float speed = (float)LuaAPI.lua_tonumber(L, 7);
                float dTime = (float)LuaAPI.lua_tonumber(L, 8);
                LuaUtil.UpdateSnakeRenders(renders, xs, ys, zs, power, length, speed, dTime);
                // The segment transforms are moved in place, so nothing is returned.
                return 0;
            }
            catch (Exception ex)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + ex);
            }
        }
    }
}
