using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	/// <summary>
	/// Runs the scrolling road: Start lays chunkCount copies of the chunk prefab in a row along x,
	/// the last ending at x 110; each chunk's MoveElement_Chunk moves it by moveVector * speed; and
	/// a chunk that passes x 110 is handed back here and put behind the far end of the row, so the
	/// road keeps coming.
	/// </summary>
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Game Manager")]
	public class GameManager : MonoBehaviour
	{
		/// <summary>
		/// Set in Awake so that the chunks' Update can read it.
		/// </summary>
		public static GameManager get;

		public static Vector3 moveVector = new Vector3(1, 0, 0);

		public float speed = 10;

		public GameObject chunk;
		public int chunkCount = 6;
		public float chunkLength = 40;

		void Awake()
		{
			get = this;
		}

		void Start()
		{
			for(int i = 0; i < chunkCount; i++)
			{
				Instantiate(chunk, new Vector3(110 - (i + 1) * chunkLength, 0, 0), Quaternion.identity);
			}
		}

		/// <summary>
		/// Takes the chunk back by the length of the whole row, which puts it one chunkLength behind
		/// the chunk that was last.
		/// </summary>
		public void DestroyChunk(MoveElement_Chunk element)
		{
			element.transform.position -= new Vector3(chunkCount * chunkLength, 0, 0);
		}
	}
}
