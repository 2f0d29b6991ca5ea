using UnityEngine;

/// <summary>
/// Bobs within rangeY of the start y.
/// </summary>
public class YAxisEnemyController : MonoBehaviour
{
    public float speed = 3f;
    public float rangeY = 2f;
    private Vector3 initialPos;

    private int direction = 1;

    // Start is called before the first frame update
    void Start()
    {
        initialPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        float dy = speed * Time.deltaTime * direction;

        float y = transform.position.y + dy;

        // A step that would leave the range reverses direction instead of moving.
        if (Mathf.Abs(y - initialPos.y) > rangeY)
        {
            direction *= -1;
        }
        else
        {
            transform.position += new Vector3(0, dy, 0);
        }
    }
}
