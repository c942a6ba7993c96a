/*
 * Declares four directions with explicit values 0 to 3, ordered clockwise from left.
 */
using UnityEngine;
 public enum Action
{
    	left=0, up=1, right=2, down=3
}
