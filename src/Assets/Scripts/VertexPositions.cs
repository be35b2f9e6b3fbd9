/*
 * One base's vertex positions; getPosition is zero-based, so valid vertices run from 0 to count -
 * 1.
 */
using System.Collections.Generic;
using UnityEngine;

public class VertexPositions : MonoBehaviour
{
	public List<Vector3> positions;

	public Vector3 getPosition(int _vertex)
	{
		return positions [_vertex];
	}
}
