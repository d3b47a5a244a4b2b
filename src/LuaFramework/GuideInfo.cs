using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using DG.Tweening;

namespace LuaFramework {
    /// <summary>
    /// One guided screen, stored in GuideManager.GuideData under uiPanelId. An isForced value of 1
    /// makes the guide move on to uiPanelId + 1 when this screen's steps run out.
    /// </summary>
    public class GuideStepInfo {

        /// <summary>
        /// 引导打开的Panel类型
        /// </summary>
        public int uiPanelId;

        /// <summary>
        /// 是否阻塞
        /// </summary>
        public int isForced;

        /// <summary>
        /// 引导打开的Panel名字
        /// </summary>
        public string showPanel;

        /// <summary>
        /// 具体引导步骤内容
        /// </summary>
        public List<GuideInfo> guideInfo;
    }

    /// <summary>
    /// One guide step. stepid is matched against GuideManager.stepId, and systemModule is checked
    /// against the saved progress digits. A systemModuleIsOver value of 1 marks the step that ends
    /// its module.
    /// </summary>
    public class GuideInfo {

        /// <summary>
        /// 引导ID
        /// </summary>
        public int stepid;

        /// <summary>
        /// 引导描述信息
        /// </summary>
        public string des;

        /// <summary>
        /// 文本框相对位置 显示
        /// </summary>
        public Vector2 despos;

        /// <summary>
        /// 操作的按钮路径
        /// </summary>
        public string[] buttonPath;

        /// <summary>
        /// 文本框移动距离
        /// </summary>
        public int movePosUp;

        /// <summary>
        /// 文本框移动距离
        /// </summary>
        public int movePosDown;

        /// <summary>
        /// 文本框移动距离
        /// </summary>
        public int movePosLeft;

        /// <summary>
        /// 文本框移动距离
        /// </summary>
        public int movePosRight;

        /// <summary>
        /// 相对点的路径
        /// </summary>
        public List<string> line;

        /// <summary>
        /// 解说的声音路径
        /// </summary>
        public string sound;

        /// <summary>
        /// 奇怪的小动物路径
        /// </summary>
        public string icon2;

        /// <summary>
        /// 屏蔽系统引导所需字段
        /// </summary>
        public string systemModule;

        /// <summary>
        /// 控制系统引导是否结束
        /// </summary>
        public int systemModuleIsOver;

        /// <summary>
        /// 移动点之间的顺序，1-顺序点击，2-可以乱点
        /// </summary>
        public int operationType;

        public string luaf;

        public string fun;

        public string parameter;
    }
}
