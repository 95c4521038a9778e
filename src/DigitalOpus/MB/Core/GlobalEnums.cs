/*
 * Enums for baking output, render type, lightmap handling, texture packing, validation and
 * logging, plus a delegate for reporting progress.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB_OutputOptions{
		bakeIntoPrefab = 0,
		bakeMeshsInPlace = 1,
		/// <summary>
		/// These two take the implicit values 2 and 3, following bakeMeshsInPlace at 1.
		/// </summary>
		bakeTextureAtlasesOnly,
		bakeIntoSceneObject
	};
		
	public enum MB_ObjsToCombineTypes
	{
		prefabOnly,
		sceneObjOnly,
		dontCare,
	}
	
	public enum MB_RenderType{
		meshRenderer = 0,
		skinnedMeshRenderer = 1
	}
	
	/// <summary>
	/// Same output kinds as MB_OutputOptions but numbered differently: bakeIntoPrefab is 2 here and
	/// 0 there.
	/// </summary>
	public enum MB2_OutputOptions{
		bakeIntoSceneObject = 0,
		bakeMeshAssetsInPlace = 1,
		bakeIntoPrefab = 2
	};
	
	public enum MB2_LightmapOptions{
		preserve_current_lightmapping,
		ignore_UV2,
		copy_UV2_unchanged,
		generate_new_UV2_layout
	}
	
	public enum MB2_PackingAlgorithmEnum{
		UnitysPackTextures,
		MeshBakerTexturePacker
	}

	public enum MB2_ValidationLevel{
		none,
		quick,
		robust
	}

	public enum MB2_LogLevel{
		none = 0,
		error = 1,
		warn = 2,
		info = 3,
		debug = 4,
		trace = 5
	}
	
	public delegate void ProgressUpdateDelegate (string msg, float progress);


}
