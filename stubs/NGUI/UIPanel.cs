// Replacement for NGUI's UIPanel: widgets under a panel whose alpha is 0 are not on screen.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public enum RenderQueue
	{
		Automatic,
		StartAt
	}

	public int depth;
	public float alpha = 1f;
	public RenderQueue renderQueue;
	public int startingRenderQueue = 3000;
}
