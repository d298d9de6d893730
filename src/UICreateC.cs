/*
 * Static factory helpers that create NGUI widgets as children of a given parent. createGameObject
 * is the common base: it instantiates the "testGameObject" prefab from Resources, copies the
 * parent's layer, parents the new object and resets its rotation, scale and position.
 * createUISprite, create<T> and the two label makers add their component on top of that object.
 * createSimpleBgC and createButton instead start from an empty new GameObject and set size and
 * position through the component's own methods.
 */
using System;
using UnityEngine;
public class UICreateC {
	public UICreateC() {
	}
	/// <summary>
	/// Create your game object from GameObject
	/// 从gameObject 创建子级GameObject
	/// </summary>
	/// <param name="obj">Object.</param>
	/// <param name="posX">Position x.</param>
	/// <param name="posY">Position y.</param>
	/// <param name="posZ">Position z.</param>
	public static GameObject createGameObject(GameObject obj,float posX = 0,float posY = 0,float posZ = 0) {
		// The prefab is loaded from Resources and instantiated on every call.
		GameObject gameObject = UnityEngine.Object.Instantiate (Resources.Load ("testGameObject")) as GameObject;
		gameObject.name = "gameObject";
		gameObject.layer = obj.layer;
		// Rotation, scale and position are set after parenting, so they are relative to the
		// parent.
		gameObject.transform.parent = obj.transform;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = new Vector3 (posX,posY,posZ);
		return gameObject;
      
	}
	
	/// <summary>
	/// Create the sprite.
	/// </summary>
	/// <returns>The sprite.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="spriteName">Sprite name.</param>
	/// <param name="posX">Position x.</param>
	/// <param name="posY">Position y.</param>
	/// <param name="callback">Callback.</param>
    public static UISprite createUISprite(GameObject parent, string spriteName, float posX = 0, float posY = 0, UIEventListener.VoidDelegate callback = null, UIAtlas atlas = null)
    {

        // With no atlas given, the icon, dynamic icon, big and pet detail atlases are searched in
        // that order, and the first one holding the sprite name is used.
        if (atlas == null)
        {
            if (MyUISettingsC._iconUIAtlas.GetSprite(spriteName) != null)
            {
                atlas = MyUISettingsC._iconUIAtlas;
            }
            else if (MyUISettingsC._dynamicIconUIAtlas.GetSprite(spriteName) != null)
            {
                atlas = MyUISettingsC._dynamicIconUIAtlas;
            }
            else if (MyUISettingsC._bigUIAtlas.GetSprite(spriteName) != null)
            {
                atlas = MyUISettingsC._bigUIAtlas;
            }
            else if (MyUISettingsC._petDetailUIAtlas.GetSprite(spriteName) != null)
            {
                atlas = MyUISettingsC._petDetailUIAtlas;
            }
        }

        UISpriteData sData = atlas.GetSprite(spriteName);

        GameObject gameObject = createGameObject(parent, posX, posY, 0);
		UISprite sprite = gameObject.AddComponent<UISprite>();

        // Any non-zero border makes the sprite sliced, so resizing stretches the middle and keeps
        // the borders.
        if (sData.borderBottom != 0 || sData.borderTop != 0 || sData.borderLeft != 0 || sData.borderRight != 0 )
        {
            sprite.type = UIBasicSprite.Type.Sliced;
        }

		sprite.depth = 0;
		sprite.name = "UISprite";
		sprite.atlas =atlas;
		sprite.spriteName = spriteName;
		// Sizes the sprite to its atlas image before the collider below copies that size.
		sprite.MakePixelPerfect();

		if (callback != null) {
			UIEventListener.Get(sprite.gameObject).onClick = callback;
			// A collider is added only when there is a callback. autoResizeBoxCollider keeps it
			// matched to later size changes, so the whole sprite stays clickable.
			BoxCollider b = sprite.gameObject.AddComponent<BoxCollider>();
			b.size = new Vector3(sprite.width, sprite.height, 0);
			sprite.autoResizeBoxCollider = true;
		}
       
		return sprite;
	}
	/// <summary>
	/// Create NGUIBase instance by T
	/// 创建指定的实例 
	/// </summary>
	/// <param name="parent">Parent.</param>
	/// <param name="posX">Position x.</param>
	/// <param name="posY">Position y.</param>
     public static T create<T>(GameObject parent,int posX = 0,int posY = 0) where T : Component {
		 
        
		 GameObject obj = createGameObject(parent,posX,posY);
		return obj.AddComponent<T>();
	}
	
	/// <summary>
	/// Create normal label.
	/// </summary>
	/// <returns>The label.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="text">Text.</param>
	/// <param name="posX">Position x.</param>
	/// <param name="posY">Position y.</param>
	public static UILabel createLabel(GameObject parent,string text = "label" ,int posX = 0,int posY = 0,int width = 100, int height = 30) {
		UILabel uiLabel = createGameObject(parent , posX , posY).AddComponent<UILabel>();

        uiLabel.bitmapFont = MyUISettingsC._bitmapFont;


		uiLabel.text = text;
		uiLabel.color = Color.white;
		uiLabel.depth =1;
		uiLabel.pivot = UIWidget.Pivot.Left;
		uiLabel.keepCrispWhenShrunk = UILabel.Crispness.Never;
		uiLabel.transform.localScale = Vector3.one;	
        // ResizeFreely lets the label resize to fit its text, so the width and height given are
        // only a starting size.
        uiLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
		uiLabel.effectStyle = UILabel.Effect.Shadow;
		uiLabel.effectColor = new Color(0,0,0,255);
		uiLabel.SetDimensions(width, height);
		uiLabel.transform.localPosition = new Vector3 (posX, posY, 0);
		return uiLabel;
	}
    public static SimpleBgC createSimpleBgC(GameObject parent, string url = "", int posX = 0, int posY = 0,int w= 10,int h= 10,float posZ = 0){
        // A plain GameObject rather than the prefab base. setLocation places it, and
        // createChildren sets its scale when Start runs.
        GameObject gameObject = new GameObject();
		SimpleBgC bg = gameObject.AddComponent<SimpleBgC>();
		
		gameObject.name = "bg";
		gameObject.layer = parent.layer;
		gameObject.transform.parent = parent.transform;
		// Both calls only store values at this point: the size is applied in Update and the url is
		// loaded when Start runs.
		bg.setSize(w,h);
        bg.url = url;
        bg.setLocation(posX,posY,posZ);
        return bg;
    }
	
	/// <summary>
	/// Creates the black label.
	/// </summary>
	/// <returns>The black label.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="text">Text.</param>
	/// <param name="posX">Position x.</param>
	/// <param name="posY">Position y.</param>
	public static UILabel createBlackLabel(GameObject parent,string text = "label",int posX = 0,int posY = 0, int width = 100, int height = 30) {
		UILabel uiLabel = createGameObject (parent, posX, posY).AddComponent<UILabel> ();

        uiLabel.bitmapFont = MyUISettingsC._bitmapFont;

		uiLabel.text = text;
		// A fixed text colour instead of white, and unlike createLabel no shadow effect is set.
		uiLabel.color = new Color32(4,77,131,255);
		uiLabel.depth = 1;
		uiLabel.pivot = UIWidget.Pivot.Left;
		uiLabel.keepCrispWhenShrunk = UILabel.Crispness.Never;
		uiLabel.transform.localScale = Vector3.one;	
		uiLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
		uiLabel.SetDimensions(width, height);
		uiLabel.transform.localPosition = new Vector3 (posX, posY, 0);
		return uiLabel;
	}

	/// <summary>
	/// Create ButtonC
	/// 按钮， 1*1图
	/// </summary>
	/// <returns>The button.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="text">Text.</param>
	/// <param name="posX">Position x.</param>
	/// <param name="posY">Position y.</param>
	/// <param name="width">Width.</param>
	/// <param name="height">Height.</param>
	/// <param name="fontSize">Font size.</param>
	public static ButtonC createButton(GameObject parent,string text = "button",int posX = 0,int posY = 0,int width = 85 
		,int height = 45 ,int fontSize = 18) {
        GameObject gameObject = new GameObject();
        ButtonC button = gameObject.AddComponent<ButtonC>();
        gameObject.name = "mybutton";
        gameObject.layer = parent.layer;
        gameObject.transform.parent = parent.transform;
		button.setText (text);
		button.setSize (width,height);
		// z is -10, so the button sits in front of siblings created at z 0.
		button.setLocation (posX, posY,-10);
		button.fontSize = fontSize;
        return button;
	}
}
