/*
 * A modal message box with an OK button and an optional cancel button. The static dialog field
 * keeps at most one box at a time. Show destroys any open dialog, creates a new one under the
 * "Anchor" object and stores the text, labels and handlers. Start runs afterwards and builds the
 * widgets from those fields. Every button routes to OnButtonClick, which closes the dialog and
 * then runs the handler chosen by the button's name.
 */
using System;
using UnityEngine;

/// <summary>
/// Single modal dialog: Show replaces any open one, and any button click closes it and runs its
/// callback.
/// </summary>
public class TipDialogC : MonoBehaviour
{

	public const int OK=1;
	
	
	public const int OK_CANCEL=2;
	
	/*
	 * 框的宽度
	 * */
	private const int WIN_WIDTH = 400;
	/*
	 * 框的高度
	 * */
	private const int WIN_HEIGHT = 250;
	
	/// <summary>
	/// 关闭弹出框的提示
	/// </summary>
	public const int alertCloseTime = 3500;
	
	/// <summary>
	/// The single live dialog. Show replaces it, destory clears it, and IsOpen tests it.
	/// </summary>
	private static TipDialogC dialog;

	/*
	 * 框背景
	 **/
	private UISprite bg;

	private UILabel tips;
	
	private ButtonC okbtn;
	
	private ButtonC cancelbtn;
	
	private VoidCallback okhandler;
	
	private VoidCallback cancelhandler;

	private string message;

	private string okName;

	private string cancelName;
	
	private int type;

	public static int m_autoCloseTime = 0;
    private UISprite closeBtn;

    /// <summary>
    /// When this is 1 at the time Start runs, the close-sprite layout is built. Show calls destory,
    /// which resets it to 0, so it has to be set after Show for the layout to appear.
    /// </summary>
    public static int isAutoClose = 0;

	void Start ()
	{
		this.name = "TipDialog";
		//最上层
		UIPanel panel = this.gameObject.AddComponent<UIPanel>();
		// A high panel depth and render queue so the dialog draws above panels with lower values.
		panel.depth = 1500;
		panel.renderQueue = UIPanel.RenderQueue.StartAt;
		panel.startingRenderQueue = 3510;
		BoxCollider boxCollider = this.gameObject.AddComponent<BoxCollider>();
		// The collider covers the screen, so touches outside the box land on the dialog rather
		// than on widgets beneath it.
		boxCollider.size = new Vector3(Screen.width, Screen.height, 1);
		
		this.bg = UICreateC.createUISprite(this.gameObject, "cellbg1", 0, 0, null, MyUISettingsC.iconUIAtlas);
		this.bg.SetDimensions(WIN_WIDTH, WIN_HEIGHT);
		this.bg.depth = 0;

		this.tips = UICreateC.createBlackLabel (this.gameObject, this.message, 0, 0, 100, 30);
		this.tips.pivot = UIWidget.Pivot.Top;
		this.tips.SetDimensions(WIN_WIDTH - 20, WIN_HEIGHT);
		tips.overflowMethod = UILabel.Overflow.ResizeHeight;
		tips.fontSize = 30;
		tips.spacingY = 5;
		tips.transform.localPosition = new Vector3(0, 60, 0);
		tips.depth = 1;


        // With no bitmap font, the first Font object found in memory is used for the message.
        if (tips.bitmapFont == null)
        {
            UnityEngine.Object[] Fonts = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Font));
            tips.ambigiousFont = Fonts[0] as UnityEngine.Font;
        }
//		//按钮位置设置
		float btnoffset = (type == OK_CANCEL ? -70 : 0);

		this.okbtn = UICreateC.createButton(this.gameObject, this.okName, 0, 0, 104, 52);
		this.okbtn.name = "Button1";
		this.okbtn.transform.localPosition=new Vector3(btnoffset,-70,0);
		this.okbtn.setDepth(2);
		this.okbtn.onClick =OnButtonClick;
		this.okbtn.atlas=MyUISettingsC.iconUIAtlas;
		
		if (type == OK_CANCEL) {
			this.cancelbtn = UICreateC.createButton(this.gameObject,cancelName,0,0,104,52);
			this.cancelbtn.onClick = OnButtonClick;
			this.cancelbtn.name = "Button2";
            this.cancelbtn.setDepth(2);
			this.cancelbtn.transform.localPosition = new Vector3(-btnoffset, -70, 0);
			this.cancelbtn.atlas=MyUISettingsC.iconUIAtlas;
		}

        // Adds a close sprite at (200, 125), the box's top-right corner given the 400 by 250 size,
        // and stacks the buttons vertically at a width of 200.
        if (isAutoClose == 1)
        {
            tips.transform.localPosition = new Vector3(0, 80, 0);


            this.closeBtn = UICreateC.createUISprite(this.gameObject, "close_press", 200, 125, OnButtonClick, MyUISettingsC.iconUIAtlas);
            this.closeBtn.gameObject.name = "close";
            this.closeBtn.depth = 2;
            this.okbtn.setLocation(0, -10, -10);
            this.okbtn.setSize(200, 45);
            if (this.cancelbtn != null)
            {
                this.cancelbtn.setLocation(0, -80, -10);
                this.cancelbtn.setSize(200, 45);
            }
        }

        // Repeats every 0.1 s because a button's label may not exist yet while Start is running.
        InvokeRepeating("setFont", .1f, .1f);
	}

    private void setFont()
    { 
        if(okbtn != null && okbtn.label != null )
        {
            if(okbtn.label.bitmapFont == null)
            {
                UnityEngine.Object[] Fonts = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Font));
                okbtn.label.ambigiousFont = Fonts[0] as UnityEngine.Font;
            }

            // Stops the repeat as soon as the OK label exists, so the cancel label gets its
            // fallback font only if it also exists by that tick.
            CancelInvoke("setFont");
        }

        if(cancelbtn != null && cancelbtn.label != null )
        {
            if (cancelbtn.label.bitmapFont == null)
            {
                UnityEngine.Object[] Fonts = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Font));
                cancelbtn.label.ambigiousFont = Fonts[0] as UnityEngine.Font;
            }
        }
    }

	/// <summary>
	/// destory runs before the callback, so a callback that calls Show keeps its new dialog.
	/// </summary>
	private void OnButtonClick (GameObject button)
	{
		// The name is read before destory destroys the dialog and the clicked object with it.
		string btnName = button.name;
        destory();

        // The close sprite is named "close", which matches no case here, so it only closes the
        // dialog.
        switch (btnName)
        {
            case "Button1":
                if (okhandler != null)
                    okhandler();
                break;
            case "Button2":
                if (cancelhandler != null)
                    cancelhandler();
                break;
        }
	}

	public static void Show (string msg, VoidCallback okhandler, VoidCallback cancelhandler = null
		, string okName = "确定", string cancelName = "取消", int index = 0, int itime = 0)
	{
		destory ();
		
		// Needs a GameObject named "Anchor" in the scene to parent the dialog.
		dialog = UICreateC.create<TipDialogC>(GameObject.Find("Anchor"), 0, 0);
		dialog.gameObject.transform.localPosition = new Vector3 (0, 0, -300);

		dialog.message = msg;
		dialog.okName = okName;
		dialog.cancelName = cancelName;
		dialog.okhandler = okhandler;
		dialog.cancelhandler = cancelhandler;
        m_autoCloseTime = itime;
        
		// The presence of cancelhandler alone chooses two buttons; a cancelName with no handler
		// still gives a single button.
		if (cancelhandler != null) {
			dialog.type = OK_CANCEL;
		} else { 
			dialog.type = OK;
		}
	}

	public static bool IsOpen() {
		return dialog != null;
	}
	
	public static void destory() {
        // Reset even when no dialog is open, so the next Show starts without the close-sprite
        // layout.
        isAutoClose = 0;
		if (dialog != null) {
			UnityEngine.GameObject.Destroy (dialog.gameObject);
			dialog = null;
		}
	}
}
