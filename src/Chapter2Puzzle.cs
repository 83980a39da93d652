using System.Numerics;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// The Vector3 alias picks UnityEngine.Vector3 over System.Numerics.Vector3.
/// </summary>
public class Chapter2Puzzle : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
