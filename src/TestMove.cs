using UnityEngine;

[AddComponentMenu("GameScripts/TestMove")]
public class TestMove : MonoBehaviour
{
  //声明一个字段类型Transform
    public Transform cube;
    public GameObject cube2;

    // Update is called once per frame
    void Update()
    {
       
        // Logs every frame. An unassigned cube makes the position reads throw.
        Debug.Log("transform:" + this.cube);//打印.Transform 类型的Cube
        Debug.Log("transform:" + this.cube.position); //打印Cube的位置
        Debug.Log("GameObject:" + this.cube2);//   .GameObject 类型的Cube2

        // GetComponent<Transform> returns the same transform that cube already holds.
        Debug.Log("GameObjectTransform:" + this.cube.GetComponent<Transform>());
        Debug.Log("GameObjectTransformPosition:" + this.cube.GetComponent<Transform>().position); //打印Cube的位置
        
    



    
    }
}
