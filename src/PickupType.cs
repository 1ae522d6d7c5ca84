/*
 * Names two pickup kinds, Health and FuelCell, with the default enum values 0 and 1.
 */
using UnityEngine;

[System.Serializable]
public enum PickupType {
	Health,
	FuelCell,
}
