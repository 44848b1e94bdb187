using UnityEngine;

public class SphereMirror : MonoBehaviour {

   void Start() {
    //get the mesh
    Vector2[] meshUV = transform.GetComponent<MeshFilter>().mesh.uv;
 
    //mirror the UVs on the X
    for(int i = 0; i < meshUV.Length; i++) {
      // Flips u only, e.g. 0.25 becomes 0.75. The copied array must be assigned back.
      meshUV[i] = new Vector2(1 - meshUV[i].x, meshUV[i].y);
    }
    //apply the mirrored UVs
    transform.GetComponent<MeshFilter>().mesh.uv = meshUV;
  }

	void Update () {
	
	}
}
