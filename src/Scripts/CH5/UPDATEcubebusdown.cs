using System;
using UnityEngine;

// The bus-down scene plays its sequence as the bus-and-city scene does.
[System.Serializable]
public class UPDATEcubebusdown : UPDATEcubebusandcity
{
}
