/*
 * Declares nine sound identifiers, numbered implicitly from 0 in declaration order.
 */
using UnityEngine;

public enum SoundPlayer{
	Appear, ClearEnemy, CoinHit, Die, GoundHit, Shot, item1, item2, item3
}
