/*
 * Patrols an object back and forth along x within rangeX of its start position, flipping its x
 * scale to face the way it moves.
 */
using UnityEngine;

public class XAxisEnemyController : MonoBehaviour
{
    public float speed = 1f;
    public float rangeX = .3f;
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
        float dx = speed * Time.deltaTime * direction;

        float x = transform.position.x + dx;
        if(direction > 0)
        {
            Vector3 temp=transform.localScale;
            // Sets scale x to -1 while moving right and 1 while moving left, so any other
            // magnitude is replaced.
            temp.x = -1f;
            transform.localScale = temp;
        }
        else if(direction < 0)
        {
            Vector3 temp=transform.localScale;
            temp.x = 1f;
            transform.localScale = temp;
        }

        // A step that would leave the range only reverses direction for that frame, e.g. from 0.29
        // with dx 0.02 the target 0.31 exceeds 0.3, so it stays put.
        if (Mathf.Abs(x - initialPos.x) > rangeX)
        {
            direction *= -1;
        }
        else
        {
            transform.position += new Vector3(dx, 0, 0);
        }
    }
}
