using UnityEngine;

public class EnemyAI : MonoBehaviour
{
    //attack player
    public Transform target; // target player 
    public int moveSpeed;//speed player
    public int rotationSpeed;//rotation spped player
    public int maxdistance;//distance
    private Transform myTransform;//transform
    private void Awake()
    {
        myTransform = transform;//transform
    }

    private void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;//transform Player
        maxdistance = 2;//max distance
    }

    // Update is called once per frame
    void Update()
    {
        Debug.DrawLine(target.position, myTransform.position, Color.red);
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
        //quaternation.slerp یک مسیر خطی از اویلر ارائه می دهد 
        // lookrotation به تارگت receiver یا همان مکان مقصد می چرخاند 

        if (Vector3.Distance(target.position, myTransform.position) > maxdistance)
        {
            myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
        }
    }
}
