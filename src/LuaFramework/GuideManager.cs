/*
 * Holds the tutorial-guide configuration and decides which guide step to show, handing that choice
 * to Lua. Config entries are copied into GuideData, keyed by panel id, and extra steps can be
 * appended later. Lua reports the open panel name, the starting panel, step and progress, plus a
 * callback table that names Lua scripts and functions. StartGuide asks IsHaveGuide to choose a
 * panel and step, which updates UIid, stepId and systemM, and then calls the completion or failure
 * function named in that table. A module counts as finished when IsOverNowGuide matches it against
 * a digit of GuideProgress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LuaInterface;
using Debugger = AltaZa.ACTDebug;

namespace LuaFramework
{
	public class GuideManager : Manager {
		/// <summary>
		/// Keys looked up in the Lua callback tables passed to SetStartGuideCallBack, NextGuide and
		/// PassCurrGuide.
		/// </summary>
		private const string CompleteCbScript = "CompleteCbScript";
		private const string CompleteCbFunction = "CompleteCbFunction";
		private const string CompleteCbFunctionParam = "CompleteCbFunctionParam";
		private const string FailCbScript = "FailCbScript";
		private const string FailCbFunction = "FailCbFunction";
		private const string FailCbFunctionParam = "FailCbFunctionParam";
		private const string PlatformMsgCBParam = "PlatformMsgCBParam";
		private const string PlatformMsgCBParam2 = "PlatformMsgCBParam2";
		public bool IsBeginGuide = true;							//是否开启引导
		/// <summary>
		/// Maps panel id to that panel's guide; ids are compared and incremented as an order, so a
		/// forced guide advances to id + 1.
		/// </summary>
		public Dictionary<int, GuideStepInfo> GuideData = new Dictionary<int, GuideStepInfo>();
		private string uiName = string.Empty;
		public string UiName{							//当前ＵＩ名称
			get{ return uiName;}
			set{ uiName = value;}
		}
		
		private LuaTable callBack;					
		/// <summary>
		/// Digits of this number record finished modules, as read by IsOverNowGuide; 0 or less
		/// means none are finished.
		/// </summary>
		public long GuideProgress = 0;		//引导进度
		
		//最后发生的ＵＩ界面引导，和最后系统模块
		public int UIid = 0;						
		/// <summary>
		/// Current step within panel UIid; 1 is the first step and 0 means unset.
		/// </summary>
		public int stepId = 0 ;
		/// <summary>
		/// Highest panel id reached by a forced advance in IsHaveGuide; a current panel below it
		/// ends the search with false.
		/// </summary>
		private int uiid = 0;
		/// <summary>
		/// Module of the step IsHaveGuide last chose, passed on to Lua by NextGuide.
		/// </summary>
		private string systemM = string.Empty;
		/// <summary>
		/// Set in Start, so GetInstance returns null until this component has started.
		/// </summary>
		private static GuideManager gmanager;

		public static GuideManager GetInstance()
		{
			return gmanager;
		}
		
		void Start() {
			gmanager = this;
		}
		
		/// <summary>
		/// 保存引导数据
		/// </summary>
		/// <param name="guideStepInfo">Guide step info.</param>
		public void SaveGuideDataDic(EntryLoader.GuideStepInfoConfigEntry entry)
		{
			// Copies one config entry into a GuideStepInfo with its own step list, button array
			// and line list; GuideData.Add throws if the panel id is already stored.
			GuideStepInfo guideStepInfo = new GuideStepInfo ();
			guideStepInfo.uiPanelId = entry.uiPanelId;	
			guideStepInfo.isForced = entry.isForced;
			guideStepInfo.showPanel = entry.showPanel;
			guideStepInfo.guideInfo = new List<GuideInfo>();
			foreach (EntryLoader.GuideInfo itemInfo in entry.guideInfo) {
				GuideInfo item = new GuideInfo ();
				item.stepid = itemInfo.stepid;
				item.des = itemInfo.des;
				item.despos = itemInfo.despos;
				item.buttonPath = new string[itemInfo.buttonPath.Length];

				for (int i = 0; i < itemInfo.buttonPath.Length; i++)
				{
					item.buttonPath[i] = itemInfo.buttonPath[i];
				}
				item.movePosUp = itemInfo.movePosUp;
				item.movePosDown = itemInfo.movePosDown;
				item.movePosLeft = itemInfo.movePosLeft;
				item.movePosRight = itemInfo.movePosRight;
				item.line = new List<string> ();
				for (int i = 0; i < itemInfo.line.Count; i++) {
					item.line.Add (itemInfo.line [i]);
				}
				item.sound = itemInfo.sound;
				item.icon2 = itemInfo.icon2;
				item.systemModule = itemInfo.systemModule;
				item.systemModuleIsOver = itemInfo.systemModuleIsOver;
				item.operationType = itemInfo.operationType;
				item.luaf = itemInfo.luaf;
				item.fun = itemInfo.fun;
				item.parameter = itemInfo.parameter;
				guideStepInfo.guideInfo.Add (item);
			}
			GuideData.Add(guideStepInfo.uiPanelId, guideStepInfo);
		}

		public void SaveGuideInfoTOGuideDataDic(int key, EntryLoader.GuideInfo itemInfo)
		{
			// Appends one step to a panel that is already stored; if key is not in GuideData, the
			// lookup throws.
			GuideInfo item = new GuideInfo ();
			item.stepid = itemInfo.stepid;
			item.des = itemInfo.des;
			item.despos = itemInfo.despos;
			item.buttonPath = new string[itemInfo.buttonPath.Length];
			for (int i = 0; i < itemInfo.buttonPath.Length; i++)
			{
				item.buttonPath[i] = itemInfo.buttonPath[i];
			}
			item.movePosUp = itemInfo.movePosUp;
			item.movePosDown = itemInfo.movePosDown;
			item.movePosLeft = itemInfo.movePosLeft;
			item.movePosRight = itemInfo.movePosRight;
			item.line = new List<string> ();
			for (int i = 0; i < itemInfo.line.Count; i++) {
				item.line.Add (itemInfo.line [i]);
			}
			item.sound = itemInfo.sound;
			item.icon2 = itemInfo.icon2;
			item.systemModule = itemInfo.systemModule;
			item.systemModuleIsOver = itemInfo.systemModuleIsOver;
			item.operationType = itemInfo.operationType;
			item.luaf = itemInfo.luaf;
			item.fun = itemInfo.fun;
			item.parameter = itemInfo.parameter;

			GuideData[key].guideInfo.Add(item);
		}
		
		//***********当前ＵＩ信息 re*************
		public void CurrUiName(string name){
			this.UiName = name;
		}
		public void CurrStep(int uiid,int step ,long progress){
			// Only the first report takes effect: once a panel is set, later calls are ignored
			// until UIid returns to 0.
			if(this.UIid>0){
				return;
			}
			this.UIid = uiid;
			this.stepId = step;
			this.GuideProgress = progress;
		}
		public long GetGuideProgress(){
			return this.GuideProgress;
		}
		public void SetGuideProgress( long progress){
			this.GuideProgress = progress;
		}	
		/// <summary>
		/// The table must hold the completion and failure script and function names before
		/// StartGuide runs.
		/// </summary>
		public void SetStartGuideCallBack(LuaTable callback){
			this.callBack = callback;
		}
		
		/// <summary>
		/// 开启当前引导
		/// </summary>
		public void StartGuide()
		{
			if (!IsBeginGuide)
			{
				return;
			}
			
			// IsHaveGuide may change UIid, stepId and systemM before they are used below.
			if (IsHaveGuide ()) {
				//对指定进行引导 
				GuideStepInfo stepInfo = new GuideStepInfo();
				stepInfo = GuideData [UIid];
				
				GuideInfo stepItem = new GuideInfo ();
				GuideInfo stepItemNext = new GuideInfo ();
				// If no step matches stepId, a blank GuideInfo is passed to Lua.
				foreach (GuideInfo guideInfo in stepInfo.guideInfo) {
					if (stepId == guideInfo.stepid) {
						stepItemNext = guideInfo;
						break;
					}
				}
				string name = Convert.ToString(this.callBack[CompleteCbScript]);
				string function = Convert.ToString(this.callBack[CompleteCbFunction]);
				Util.CallMethod(name, function, stepInfo, stepItemNext); 
			} else { //已经到最后一个界面
				string name = Convert.ToString(this.callBack[FailCbScript]);
				string function = Convert.ToString(this.callBack[FailCbFunction]);
				Util.CallMethod(name, function); 
			}
		}

		
		/// <summary>
		/// 加一显示
		/// </summary>
		/// <param name="callback">Callback.</param>
		public void NextGuide(LuaTable callback)
		{
			// Advances stepId by one while it is within the panel's step count, first notifying
			// Lua when the current step closes its module. For a panel with 3 steps, stepId 3
			// becomes 4, and further calls leave it at 4.
			GuideStepInfo stepInfo = new GuideStepInfo();
			stepInfo = GuideData [UIid];//当前显示的这个UI界面
			if (stepInfo.guideInfo.Count >= stepId) 
			{
				foreach (GuideInfo item in stepInfo.guideInfo) 
				{
					// Lua receives the flag from the parameter table, the panel, the next step and
					// the current module.
					if (item.stepid == stepId && item.systemModuleIsOver == 1) 
					{
						string name = Convert.ToString(callback[CompleteCbScript]);
						string function = Convert.ToString(callback[CompleteCbFunction]);
						LuaTable parameter = (LuaTable)callback[CompleteCbFunctionParam];
						bool parameter1 = Convert.ToBoolean(parameter[PlatformMsgCBParam]);
						Util.CallMethod(name, function, parameter1, UIid ,stepId + 1, systemM);
						break;
					}
				}
				stepId ++;
			}
		}
		/// <summary>
		/// 逻辑直接加到完整，但不出发到下一界面的数据
		/// </summary>
		/// <param name="callback">Callback.</param>
		public void PassCurrGuide(LuaTable callback)
		{
			// Jumps to the end of the current step's module: every step in any panel that has the
			// same module and systemModuleIsOver 1 moves UIid and stepId just past it, notifies
			// Lua and restarts the guide, so with several matches each one repeats this and the
			// last one visited decides where it stops.
			string tempSysMoudle = string.Empty;
			GuideStepInfo stepInfo = new GuideStepInfo();
			stepInfo = GuideData [UIid];
			foreach(GuideInfo item in stepInfo.guideInfo)
			{
				if(item.stepid == stepId)
				{
					tempSysMoudle = item.systemModule;
					break;
				}
			}
			foreach(GuideStepInfo guidestepinfo in GuideData.Values)
			{
				foreach(GuideInfo guideitem  in guidestepinfo.guideInfo)
				{
					if(guideitem.systemModule == tempSysMoudle && guideitem.systemModuleIsOver == 1)
					{
						UIid = guidestepinfo.uiPanelId;
						stepId = guideitem.stepid + 1;

						string name = Convert.ToString(callback[CompleteCbScript]);
						string function = Convert.ToString(callback[CompleteCbFunction]);
						LuaTable parameter = (LuaTable)callback[CompleteCbFunctionParam];
						bool parameter1 = Convert.ToBoolean(parameter[PlatformMsgCBParam]);
						Util.CallMethod(name, function, parameter1, UIid ,stepId , tempSysMoudle);
						this.StartGuide();
					}
				}
			}
		}
		/// <summary>
		/// 是否有引导数据
		/// </summary>
		/// <returns><c>true</c>, if have guide was ised, <c>false</c> otherwise.</returns>
		public bool IsHaveGuide()
		{
			// No panel is set yet: take the panel whose showPanel is the open UI and pick its
			// first step whose module is not finished.
			if (UIid <= 0)
			{
				//开始引导从第一个UI开始 
				foreach (GuideStepInfo item in GuideData.Values) 
				{
					if (item.showPanel.Equals(UiName))
					{
						UIid = item.uiPanelId ;
						if(item.guideInfo.Count >= stepId ) //判断stepid 是否大于引导数 
						{
							if (stepId <= 0) 
							{
								stepId = 1;
							} 

							foreach (GuideInfo info in item.guideInfo) 
							{
								if(!IsOverNowGuide(info.systemModule))
								{
									stepId = info.stepid;
									systemM = info.systemModule;
									return true;
								}
							}
						}
						// Reached when stepId exceeds that panel's step count or every module on
						// it is finished; UIid and stepId go back to 0 and the loop goes on to
						// other panels.
						this.UIid = 0;
						this.stepId = 0 ;
					}
				}
			} else if (GuideData.ContainsKey(UIid)) {
				// A panel is already set: scan every unfinished step of every panel that is on
				// screen.
				GuideStepInfo stipinfo = new GuideStepInfo();
				stipinfo = GuideData[UIid];//搜索当前步数的数据
				foreach (GuideStepInfo item in GuideData.Values) 
				{
					
					foreach (GuideInfo info in item.guideInfo) 
					{
						if(!IsOverNowGuide(info.systemModule))
						{ 
							if(item.showPanel.Equals(UiName) || IsHavePanel(item.showPanel))
							{
								// While stepId still fits the current panel, only a step of that
								// same panel is accepted, and not if the panel lies below uiid.
								if(stipinfo.guideInfo.Count >= stepId)//判断stepid 是否大于引导数
								{
									if (item.uiPanelId == UIid) 
									{					//当前界面找到对应的引导数据
										if(UIid < this.uiid){//查找的数据在打开的界面之下结束查找
											return false;
										}
										UIid = item.uiPanelId;
										if (stepId <= 0) 
										{
											stepId = 1;
										} 
										systemM = info.systemModule;
										return true;
									}
								}else{
									// stepId has run past the current panel: a forced guide moves
									// to the next panel id at step 1 and succeeds only if that
									// panel exists, is not below uiid and is on screen.
									if(item.isForced == 1)
									{
										UIid += 1;
										stepId = 1;
										if(UIid < this.uiid){
											return false;
										}
										if(!GuideData.ContainsKey(UIid)){
											return false;
										}
										this.uiid = UIid;
										systemM = info.systemModule;
										GuideStepInfo tempinfo = GuideData[UIid];
										if(tempinfo.showPanel.Equals(this.UiName) || IsHavePanel(tempinfo.showPanel)){
											return true;
										}
										return false;
									}
									else
									{
										// A guide that is not forced jumps to any panel with a
										// higher id, starting at step 1.
										if(item.uiPanelId > UIid)
										{
											UIid = item.uiPanelId;
											stepId = 1;
											systemM = info.systemModule;
											return true;
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 遍历游戏中是否存在对象 
		/// </summary>
		public bool ActiveIsTrue(Transform Fobj,string path){
			// Walks the path one segment at a time from Fobj; a segment equal to the current
			// object's name is skipped, so 'Root/Panel/Button' works from Root. Every other
			// segment must be a direct child found by FindChild and active itself, or the method
			// returns false; activeSelf ignores the state of parents.
			Transform obj = Fobj;
			string[] temp = path.Split('/');
			for (int i = 0; i < temp.Length; i++) {
				if (!temp[i].Equals(obj.gameObject.name))
				{
					string findPath = temp[i];
					Transform child = obj.FindChild(findPath);
					if (child == null)
					{
						return false;
					}
					obj = child.gameObject.transform;
					if (!obj.gameObject.activeSelf) 
					{
						Debugger.Log("界面没有打开，停止引导："+temp[i]);
						return false;
					}
				}
			}
			return true;
		}
		
		private bool IsHavePanel(string ui)
		{
			bool IsHave = false;
			// Checks the names of the main camera's direct children, up to but not including the
			// last one.
			for (int i = 0,count =  UnityEngine.Camera.main.transform.childCount;i < count -1 ;i++)
			{
				if(UnityEngine.Camera.main.transform.GetChild(i).gameObject.name == ui)
				{
					IsHave = true;
					break;
				}
			}
			return IsHave;
		}

		/// <summary>
		/// 验证是否已引导的模块
		/// </summary>
		/// <returns><c>true</c>, if over now guide was ised, <c>false</c> otherwise.</returns>
		/// <param name="modeId">Mode identifier.</param>
		public bool IsOverNowGuide (string modeId)
		{
			// Compares the module id with one digit of the progress. For progress 12345 and module
			// '300', the digit three places from the end is '3' and two zeros are appended to give
			// '300', which matches. A module id longer than the progress, or a progress of 0 or
			// less, is never finished.
			if(GuideProgress <= 0){
				return false;
			}
			char[] ms = modeId.ToCharArray();
			int msLengh = ms.Length;
			
			char[] gp = GuideProgress.ToString().ToCharArray();
			int gpLengh = gp.Length;
			
			if(gpLengh >= msLengh){
				string s = string.Empty;
				for (int i = 0; i < gpLengh; i++) {
					if(i==(gpLengh-msLengh)){
						s= gp[i].ToString();
						break;
					}
				}
				for (int i = msLengh-1; i >= 1; i--) {
					s+="0";
				}
				if(s.Equals(modeId)){
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// 是否有大于当前玩家级别的引导
		/// </summary>
		/// <returns><c>true</c>, if have guide in player was ised, <c>false</c> otherwise.</returns>
		public bool IsHaveGuideInPlayer()
		{
			// Returns true at the first step whose module is not finished. A step with the same
			// module as the step before it ends the scan of that panel, and the remembered module
			// carries over into the next panel.
			string currSysMoudle = string.Empty;
			foreach (GuideStepInfo item in GuideData.Values) 
			{
				foreach (GuideInfo info in item.guideInfo) 
				{
					if(info.systemModule == currSysMoudle)
					{
						break;
					}else
					{
						currSysMoudle = info.systemModule;
					}

					if(!IsOverNowGuide(currSysMoudle))
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
