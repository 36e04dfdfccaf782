using UnityEngine;

public enum FeatureType { Mountains, Hills, Plateaus };

[System.Serializable]
public class TerrainToolkitEnums : MonoBehaviour
{
}
