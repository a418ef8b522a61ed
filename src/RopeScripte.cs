/*
 * Builds a rope of num linked physics pieces hanging from tt, then sweeps the last piece back and
 * forth horizontally between 3 units either side of the rest point while the joints pull the other
 * pieces along. The first piece is kinematic and jointed to tt's rigidbody. The end piece is also
 * kinematic and is moved directly each frame at a constant speed, so one sweep takes time seconds.
 * Update copies every piece's position into the LineRenderer so the drawn line follows the
 * physics. The script destroys itself in Awake when SceneDeleteTrigger.first is false.
 */
using UnityEngine;

public class RopeScripte : MonoBehaviour
{
    private LineRenderer lineRenderer; // 绳子的组件类  
    public int num = 50; //绳子段数 
    private int s = 1; //移动点的移动方向
    private Vector3 rootPosition; // 固定点场景位置  
    private Vector3 endPosition; // 移动点目标位置  
    private Vector3 startPosition; // 移动点起始位置  
    private Vector3 relaxPosition; // 移动点放松位置  
    /// <summary>
    /// Fixed capacity, so num must be between 1 and 1000.
    /// </summary>
    private GameObject[] line = new GameObject[1000]; // 绳子上的物体  
    /// <summary>
    /// Anchor of the rope: its position is the root and its rigidbody holds the first piece.
    /// </summary>
    public GameObject tt;
    public GameObject car;
    private float way;
    public float time;
    private float speed;
    private bool mid;
    public GameObject end;
    private float lineLength; // 绳长  
    private float y;

    void Awake()
    {
        mid = true;
        s = 1;
        if (!gameObject.GetComponent<SceneDeleteTrigger>().first)
        {
            Destroy(this);
        }
        else
        {
            rootPosition = tt.transform.position;
            relaxPosition = rootPosition;//移动点放松位置在固定点的正下方  
            relaxPosition.y = 1;
            lineRenderer = gameObject.GetComponent<LineRenderer>();
            GameObject cubePrefab = Resources.Load("RopeItem") as GameObject;
            GameObject endItem = Resources.Load("EndItem") as GameObject;
            lineRenderer.SetVertexCount(num);  //设置绳子上的点数  

            for (int i = 0; i < num; i++)
            {
                if (i < num - 1)
                {
                    line[i] = Instantiate(cubePrefab) as GameObject;
                }
                else
                {
                    line[i] = Instantiate(endItem) as GameObject;
                }
                line[i].transform.parent = gameObject.transform;
                // Pieces are spread evenly from the root toward the rest point. For example, with
                // num 50, piece i sits i/50 of the way along, and the last at 49/50.
                line[i].transform.position = rootPosition + (relaxPosition - rootPosition) * i / num;
                // 除了第一个物体，都和上一个物体固定  
                if (i > 0)
                {
                    // Each piece is jointed to the previous piece's rigidbody, forming a chain.
                    line[i].GetComponent<Joint>().connectedBody = line[i - 1].rigidbody;
                }
                else
                {
                    // 把第一个物体设置成不受力的影响  
                    line[0].rigidbody.isKinematic = true;
                    line[i].GetComponent<Joint>().connectedBody = tt.rigidbody;
                }

            }
            end = line[num - 1];
            for (int i = 0; i < num - 1; i++)
            {
                // Every piece except the last one is given a reference to the end piece.
                line[i].GetComponent<RopeItem>().end = end;
            }
            // 设置绳长  
            lineLength = Vector3.Distance(rootPosition, relaxPosition);
            startPosition = relaxPosition;
            endPosition = relaxPosition;
            startPosition.x -= 3;
            endPosition.x += 3;
            end.rigidbody.isKinematic = true;
            way = endPosition.x - startPosition.x;
            // time must be positive for a finite speed. For example, 6 units over 2 s gives 3
            // units per second.
            speed = way / time;
            // The height is captured once, so the end piece keeps it and its z is forced to 0 on
            // every move.
            y = end.transform.position.y;
        }
    }

    private void Update()
    {
        // The direction flips at each bound; the test on s stops it from flipping again while
        // still past the bound.
        if (end.transform.position.x <= startPosition.x && s == -1)
        {
            s = 1;
            mid = false;
        }
        if (end.transform.position.x >= endPosition.x && s == 1)
        {
            s = -1;
            mid = false;
        }
        // Moves the end piece speed * deltaTime per frame in direction s.
        float x = end.transform.position.x + speed * Time.deltaTime * s;

        end.transform.position = new Vector3(x, y, 0);
        if (s > 0)
        {
            if (end.transform.position.x > rootPosition.x)
                mid = true;
        }
        if (s < 0)
        {
            if (end.transform.position.x < rootPosition.x)
                mid = true;
        }
        for (int i = 0; i < num; i++)
        {
            // Runs after moving the end piece, so the line shows this frame's physics positions.
            lineRenderer.SetPosition(i, line[i].transform.position);
        }


    }

    private float getY(float x)
    {
        return rootPosition.y - Mathf.Sqrt(lineLength * lineLength - Mathf.Pow(rootPosition.x - x, 2));
    }
}
