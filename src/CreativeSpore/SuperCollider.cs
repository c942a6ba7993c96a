/*
 * Declares enums for collider shape, autotiling mode, parameter type, collider dimension and tile
 * collider kind.
 */
using UnityEngine;

namespace CreativeSpore
{
	namespace SuperTilemapEditor
	{
		public enum e2DColliderType
		{
			EdgeCollider2D,
			PolygonCollider2D
		}

		/// <summary>
		/// Each member is a distinct bit, so modes combine, for example Self | Group gives 5.
		/// </summary>
		[System.FlagsAttribute]
		public enum eAutotilingMode
		{
			Self = 0x1, 
			Other = 0x2, 
			Group = 0x4
		}
		public enum eParameterType
		{ 
			None, 
			Bool,
			Int,
			Float,
			Object
		}


		public enum eColliderType
		{
			None,
			_2D, 
			_3D
		}

		public enum eTileCollider
		{
			None,
			Full,
			Polygon
		}
	}
}
