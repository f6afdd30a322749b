/*
 * Renders a depth shadow map of a chosen set of renderers, as seen from one light, into a texture
 * bound globally, and publishes the matrix and parameters that shaders use to sample it. Start
 * builds a disabled orthographic camera that only supplies matrices, creates the texture and
 * subscribes to beginFrameRendering. SetUpRenders records each submesh whose material has a
 * ShadowCaster pass, enables the per-object keyword and turns off that pass for normal drawing.
 * CleanUpRenders and OnDestroy turn it back on. Each frame the handler drops destroyed entries,
 * fits the camera to the combined bounds and draws every entry's ShadowCaster pass into the
 * texture. Quality levels of 1 or less skip both registration and rendering.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

public class PerObjectShadowAgent : MonoBehaviour
{
	/// <summary>
	/// Overwritten in Start from the quality level, so the inspector value never reaches the
	/// texture.
	/// </summary>
	public int size = 512;
	private int ShadowMapDepth = 24;
	public int ShadowDistance = 32;
	[Range(0f, 0.1f)]
	public float depthBias = 0.01f;
	[Range(0f, 0.1f)]
	public float normalBias = 0.01f;
	[Range(0f, 1f)]
	public float shadowStrength = 1f;
	public bool isSoftShadow = true;

	int _ShadowOffset0 = Shader.PropertyToID("_PerObjShadowOffset0");
	int _ShadowOffset1 = Shader.PropertyToID("_PerObjShadowOffset1");
	int _ShadowOffset2 = Shader.PropertyToID("_PerObjShadowOffset2");
	int _ShadowOffset3 = Shader.PropertyToID("_PerObjShadowOffset3");
	int _ShadowmapSize = Shader.PropertyToID("_PerObjShadowmapSize");

	private int qualityLevel = 1;
	private Camera shadowMapCamera;
	[SerializeField]
	public string shadowCameraName;
	private RenderTexture shadowTexture;
	const string PerObjectShadowName = "Per-Object Shadow";
	private GameObject shadowCameraGO;

	private Matrix4x4 shadowViewMatrix;
	private Matrix4x4 shadowProjectionMatrix;

	private readonly List<ShadowRenderData> shadowRenderDatas = new List<ShadowRenderData>();

	public Light projectionLight;

	bool supportsBoxFilterForShadows;

	void Start()
	{
		// The size doubles every two quality levels: level 1 gives 2^(6+0) = 64, level 2 gives 2^7
		// = 128, level 4 gives 2^8 = 256. A later SetQuality does not resize the texture.
		size = (int)Mathf.Pow(2, 6 + Mathf.FloorToInt(this.qualityLevel / 2f));
		// The four box-filter tap offsets are only sent on mobile platforms.
		supportsBoxFilterForShadows = Application.isMobilePlatform;
		shadowCameraGO = new GameObject("#Shadow Camera " + shadowCameraName);
		shadowCameraGO.hideFlags = HideFlags.DontSave | HideFlags.NotEditable;
		this.shadowMapCamera = shadowCameraGO.AddComponent<Camera>();
		shadowMapCamera.renderingPath = RenderingPath.Forward;
		shadowMapCamera.clearFlags = CameraClearFlags.Depth;
		shadowMapCamera.depthTextureMode = DepthTextureMode.None;
		shadowMapCamera.useOcclusionCulling = false;
		shadowMapCamera.orthographic = true;
		shadowMapCamera.depth = -100;
		shadowMapCamera.aspect = 1;
		shadowMapCamera.nearClipPlane = 0.1f;
		// Disabled so it never renders by itself; CalculateShadowMatrix only reads its view and
		// projection matrices.
		shadowMapCamera.enabled = false;

		// Temporary texture, returned with RenderTexture.ReleaseTemporary in OnDestroy.
		shadowTexture = ShadowUtils.GetTemporaryShadowTexture(size, size, ShadowMapDepth);
		shadowTexture.filterMode = FilterMode.Bilinear;
		shadowTexture.useMipMap = false;
		shadowTexture.autoGenerateMips = false;
		shadowTexture.Create();

		Shader.SetGlobalTexture("_PerObjectShadowmapTexture", shadowTexture);

		// Removed in OnDestroy, before the texture is released.
		RenderPipelineManager.beginFrameRendering += RenderPipelineManager_beginFrameRendering;
	}

	/// <summary>
	/// Read again by SetUpRenders and every frame, but the texture size only follows it if this is
	/// called before Start.
	/// </summary>
	public void SetQuality(int lvl)
    {
		qualityLevel = lvl;
    }
	public void SetLight(Light l)
    {
		projectionLight = l;
	}

	public void SetUpRenders(SkinnedMeshRenderer[] renderers)
	{
		if (this.qualityLevel <= 1)
			return;
		if (renderers == null || renderers.Length == 0)
			return;
		for (int i = 0; i != renderers.Length; i++)
		{
			this.AddOrUpdateRenderData(renderers[i], 0);
		}
	}

	void AddOrUpdateRenderData(Renderer r, int group = 0)
	{
		if (!r)
			return;

		// Renderer.materials hands back per-renderer instances, so the keyword and pass changes
		// touch only this renderer. The array is assigned back after the loop.
		var mats = r.materials;
		if (mats == null || mats.Length == 0)
			return;

		for (int i = 0; i != mats.Length; i++)
		{
			var mat = mats[i];
			// The material's array index doubles as the submesh index drawn later.
			int pass = mat.FindPass("ShadowCaster");
			if (pass == -1)
				continue;

			// Keeps one entry per renderer submesh, so each one with a ShadowCaster pass is drawn.
			shadowRenderDatas.RemoveAll((data) => data.renderer == r && data.submeshIndex == i);

			var srd = new ShadowRenderData()
			{
				renderer = r,
				material = mat,
				submeshIndex = i,
				shaderPass = pass
			};
			shadowRenderDatas.Add(srd);
			SetUpMaterial(mat);
		}

		r.materials = mats;
	}

	void SetUpMaterial(Material mat)
	{
		if (!mat) return;

		mat.EnableKeyword("_PER_OBJ_SHADOW");

		// Takes the material out of the regular shadow-caster pass. The keyword selects the
		// variant that reads the per-object map.
		mat.SetShaderPassEnabled("ShadowCaster", false);
	}

	void CalculateShadowMatrix()
	{
		// Starts at the first renderer's pivot with zero size, so the caller must ensure the list
		// is not empty.
		Bounds bounds = new Bounds(shadowRenderDatas[0].renderer.transform.position, Vector3.zero);
		foreach (var srd in shadowRenderDatas)
		{
			bounds.Encapsulate(srd.renderer.bounds);
		}

		// Backs the camera off along the light by the full bounds diagonal. For size (2,4,4) that
		// is 6 units, and the half-diagonal of 3 becomes the ortho size, so the box fits from any
		// light angle. With that example the box covers 3 to 9 units along the view, inside the
		// far plane of ShadowDistance.
		Vector3 shadowCamPos = bounds.center + -projectionLight.transform.forward * bounds.size.magnitude;
		float orthoSize = bounds.extents.magnitude;

		shadowMapCamera.transform.rotation = projectionLight.transform.rotation;
		shadowMapCamera.transform.position = shadowCamPos;
		shadowMapCamera.farClipPlane = ShadowDistance;
		shadowMapCamera.orthographicSize = orthoSize;

		shadowViewMatrix = shadowMapCamera.worldToCameraMatrix;
		shadowProjectionMatrix = shadowMapCamera.projectionMatrix;
	}

	Matrix4x4 GetShadowTransform_Internal(Matrix4x4 proj, Matrix4x4 view)
	{
		if (SystemInfo.usesReversedZBuffer)
		{
			// With reversed Z, negating the depth row keeps sampled depths in the same direction
			// as the depth written to the map.
			proj.m20 = -proj.m20;
			proj.m21 = -proj.m21;
			proj.m22 = -proj.m22;
			proj.m23 = -proj.m23;
		}

		Matrix4x4 worldToShadow = proj * view;

		// Maps clip space to texture space, for example x = -1 gives 0.5 * -1 + 0.5 = 0 and x = 1
		// gives 1.
		var textureScaleAndBias = Matrix4x4.identity;
		textureScaleAndBias.m00 = 0.5f;
		textureScaleAndBias.m11 = 0.5f;
		textureScaleAndBias.m22 = 0.5f;
		textureScaleAndBias.m03 = 0.5f;
		textureScaleAndBias.m23 = 0.5f;
		textureScaleAndBias.m13 = 0.5f;
		// textureScaleAndBias maps texture space coordinates from [-1,1] to [0,1]

		// Apply texture scale and offset to save a MAD in shader.
		return textureScaleAndBias * worldToShadow;
	}

	void RenderPipelineManager_beginFrameRendering(ScriptableRenderContext context, Camera[] cams)
	{
		if (this.qualityLevel <= 1)
			return;

		if (projectionLight == null)
			return;

		// Walks backwards so RemoveAt does not skip the entry after a removed one.
		for (int i = shadowRenderDatas.Count - 1; i >= 0; i--)
		{
			var srd = shadowRenderDatas[i];
			if (!srd.renderer || !srd.material)
			{
				shadowRenderDatas.RemoveAt(i);
				Debug.LogWarning("Per-object shadow render data has been modified at run time.");
			}
		}
		if (shadowRenderDatas.Count == 0)
			return;

		CalculateShadowMatrix();

		// Must use the raw projection before it is overwritten below; the GPU-adjusted copy is
		// only for drawing.
		Shader.SetGlobalMatrix("_PerObjectWorldToShadow", GetShadowTransform_Internal(shadowProjectionMatrix, shadowViewMatrix));

		shadowProjectionMatrix = GL.GetGPUProjectionMatrix(shadowProjectionMatrix, true);

		var cmd = CommandBufferPool.Get(PerObjectShadowName);
		// DontCare is enough because only depth is cleared and then redrawn.
		cmd.SetRenderTarget(shadowTexture, RenderBufferLoadAction.DontCare, RenderBufferStoreAction.Store);
		cmd.ClearRenderTarget(true, false, Color.clear);
		RenderingUtils.SetViewAndProjectionMatrices(cmd, shadowViewMatrix, shadowProjectionMatrix, true);

		cmd.SetGlobalVector("_PerObjectShadowBias", new Vector4(-depthBias, -normalBias, 0, 0));
		// Column 2 of localToWorld is the light's forward, so the negation points toward the
		// light.
		Vector3 lightDirection = -projectionLight.transform.localToWorldMatrix.GetColumn(2);
		cmd.SetGlobalVector("_PerObjectLightDirection", new Vector4(lightDirection.x, lightDirection.y, lightDirection.z, 0));
		cmd.SetGlobalVector("_PerObjectShadowParams", new Vector4(shadowStrength, Convert.ToInt32(isSoftShadow), 0, 0));

		// For size 128 a texel is 0.0078125 and half a texel is 0.00390625. The four offsets are
		// the diagonal half-texel corners.
		float invShadowAtlasWidth = 1.0f / size;
		float invShadowAtlasHeight = 1.0f / size;
		float invHalfShadowAtlasWidth = 0.5f * invShadowAtlasWidth;
		float invHalfShadowAtlasHeight = 0.5f * invShadowAtlasHeight;

		if (isSoftShadow)
		{
			if (supportsBoxFilterForShadows)
			{
				cmd.SetGlobalVector(_ShadowOffset0, new Vector4(-invHalfShadowAtlasWidth, -invHalfShadowAtlasHeight, 0.0f, 0.0f));
				cmd.SetGlobalVector(_ShadowOffset1, new Vector4(invHalfShadowAtlasWidth, -invHalfShadowAtlasHeight, 0.0f, 0.0f));
				cmd.SetGlobalVector(_ShadowOffset2, new Vector4(-invHalfShadowAtlasWidth, invHalfShadowAtlasHeight, 0.0f, 0.0f));
				cmd.SetGlobalVector(_ShadowOffset3, new Vector4(invHalfShadowAtlasWidth, invHalfShadowAtlasHeight, 0.0f, 0.0f));
			}
			cmd.SetGlobalVector(_ShadowmapSize, new Vector4(invShadowAtlasWidth, invShadowAtlasHeight, (float)size, (float)size));
		}


		foreach (var srd in shadowRenderDatas)
		{
			// Draws the pass index found at registration with the material instance captured then.
			cmd.DrawRenderer(srd.renderer, srd.material, srd.submeshIndex, srd.shaderPass);
		}

		context.ExecuteCommandBuffer(cmd);
		CommandBufferPool.Release(cmd);
	}

	void OnDestroy()
	{
		RenderPipelineManager.beginFrameRendering -= RenderPipelineManager_beginFrameRendering;

		if (shadowTexture)
		{
			RenderTexture.ReleaseTemporary(shadowTexture);
		}
		if (shadowMapCamera)
		{
			UnityEngine.Object.Destroy(shadowMapCamera);
		}
		if (shadowCameraGO)
		{
			UnityEngine.Object.Destroy(shadowCameraGO);
		}

		foreach (var srd in shadowRenderDatas)
		{
			CleanUpMaterial(srd.material);
		}
		shadowRenderDatas.Clear();
	}

    #region  供外部调用
    public void CleanUpRenders(SkinnedMeshRenderer[] renderers = null)
	{
		// Runs whatever the quality now is, so renderers registered at a higher level get their
		// ShadowCaster pass back.
		if (renderers == null || renderers.Length == 0)
			return;

		foreach (var r in renderers)
		{
			RemoveRenderData(r, 0);
		}
	}
    #endregion

    void RemoveRenderData(Renderer r, int group = 0)
	{
		if (!r)
			return;

		if (shadowRenderDatas.Count == 0)
			return;

		// Each removal shifts the list, so the search restarts from index 0 until no entry of this
		// renderer is left.
		int index = shadowRenderDatas.FindIndex(0, (data) => data.renderer == r);

		// One entry per submesh, so every entry of the renderer is cleaned up.
		while (index >= 0)
		{
			var data = shadowRenderDatas[index];
			CleanUpMaterial(data.material);

			shadowRenderDatas.RemoveAt(index);
			index = shadowRenderDatas.FindIndex(0, (data) => data.renderer == r);
		}
	}
	void CleanUpMaterial(Material mat)
	{
		if (!mat)
			return;

		mat.DisableKeyword("_PER_OBJ_SHADOW");
		// Lets the material cast ordinary shadows again once it leaves the per-object set.
		mat.SetShaderPassEnabled("ShadowCaster", true);
	}

	/// <summary>
	/// One entry per renderer submesh whose material has a ShadowCaster pass.
	/// </summary>
	struct ShadowRenderData
	{
		public Renderer renderer;
		public Material material;
		public int submeshIndex;
		public int shaderPass;
	}
}
