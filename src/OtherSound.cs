/*
 * Declares five sound identifiers, numbered implicitly from 0 in declaration order.
 */
using UnityEngine;

public enum OtherSound {
	intro,gameover,EnemyShot,Brick,EnemyDie
}
