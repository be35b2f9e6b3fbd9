/*
 * setSS stores an offset and a time, isActive reads ssActive, and deactivateSS clears it; nothing
 * in this class sets it to true.
 */
using UnityEngine;

public class SSManager : MonoBehaviour
{
	public static SSManager Ins;

	public int ssOffset;
	public int ssTime;
	public bool ssActive;

	void Awake()
	{
		Ins = this;
	}

	public void setSS(int _offset, int _time)
	{
		ssOffset = _offset;
		ssTime = _time;
	}

	public bool isActive()
	{
		return ssActive;
	}

	public void deactivateSS()
	{
		ssActive = false;
	}
}
