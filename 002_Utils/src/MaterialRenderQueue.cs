/*
 * Sets the renderer's material render queue to queuePosition once, on Awake.
 */
using UnityEngine;

public class MaterialRenderQueue : MonoBehaviour 
{
	public Renderer spriteRenderer;
	public int queuePosition;

	void Awake()
	{
		spriteRenderer.material.renderQueue = queuePosition;
	}
}
