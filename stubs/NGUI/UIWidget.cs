// Replacement for NGUI's UIWidget: the widget keeps its state; nothing is drawn (see ScreenText).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Top,
		Left,
		Center
	}

	public int depth;
	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	private int mWidth = 100;
	private int mHeight = 100;
	private bool mAutoResizeBoxCollider;

	public int width
	{
		get { return mWidth; }
	}

	public int height
	{
		get { return mHeight; }
	}

	/// <summary>Keeps the object's BoxCollider at the widget's size.</summary>
	public bool autoResizeBoxCollider
	{
		get { return mAutoResizeBoxCollider; }
		set
		{
			mAutoResizeBoxCollider = value;
			ResizeCollider();
		}
	}

	public void SetDimensions(int w, int h)
	{
		mWidth = w;
		mHeight = h;
		ResizeCollider();
	}

	private void ResizeCollider()
	{
		BoxCollider box = gameObject.GetComponent<BoxCollider>();
		if (mAutoResizeBoxCollider && box != null)
		{
			box.size = new Vector3(mWidth, mHeight, 0f);
		}
	}
}
