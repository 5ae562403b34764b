/*
 * Enumerates the three axes X, Y and Z as values 0, 1 and 2.
 */
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis
{
   X = 0, Y = 1, Z = 2,
}
