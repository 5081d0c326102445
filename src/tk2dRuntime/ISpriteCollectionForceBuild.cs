using UnityEngine;

namespace tk2dRuntime
{
	/// <summary>
	/// Only used for tk2d developer applications
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		/// <summary>
		/// This lets tooling check whether an object depends on a collection before calling
		/// ForceBuild.
		/// </summary>
		bool UsesSpriteCollection( tk2dSpriteCollectionData spriteCollection );
		void ForceBuild();
	}
}
