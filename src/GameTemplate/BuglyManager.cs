/*
 * Starts Bugly crash reporting with Unity exception capture, and can be called from Lua.
 */
using UnityEngine;
using XLua;

namespace GameTemplate {
	[LuaCallCSharp]
	public class BuglyManager {
		public static void Init(string appId = "") {
			// Only an empty string selects the built-in id; a null argument is passed on
			// unchanged.
			if (appId == string.Empty) {
				//这是你的游戏Bugly账号AppId。
				appId = "YOUR_BUGLY_APP_ID";
			}

			BuglyAgent.InitWithAppId(appId);

			//启用Unity默认的异常收集器
			BuglyAgent.EnableExceptionHandler();
			//配置自动上报异常的LOG级别
			BuglyAgent.ConfigAutoReportLogLevel(LogSeverity.Log);
		}

	}
}
