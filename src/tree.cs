/*
 * Logs the tree instance count of the assigned terrain data when started.
 */
using UnityEngine;

[System.Serializable]
public class tree : MonoBehaviour
{
  public TerrainData ff;

  public int num;

  public void Start()
  {
    print(ff.treeInstances.Length);
  }

  public void Update()
  {

  }

  public void Main()
  {

  }
}
