/*
 * Keeps a boss's health bar in step with its health and turns the slime toward the player each
 * frame. When damage takes health to zero or below, it plays a death trigger and removes the bar.
 * It then reveals the goal and destroys the boss's parent object two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SlimeBossAI : MonoBehaviour
{
    public GameObject slime;
    public GameObject player;
    public bool faceRight = true;
    public int health = 200;
    public Slider healthBar;
    public Animator anim;
    public GameObject goal;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        healthBar.value = health;

        // Rotating 180 degrees about Y mirrors the slime, and faceRight records the current facing
        // so it turns once per crossing rather than every frame; equal x positions leave it
        // unchanged.
        if(slime.transform.position.x < player.transform.position.x && !faceRight)
        {
     
            faceRight = !faceRight;
            slime.transform.Rotate(0f, 180f, 0f);
        }
        else if(slime.transform.position.x > player.transform.position.x && faceRight)
        {
            faceRight = !faceRight;
            slime.transform.Rotate(0f, 180f, 0f);
        }
    }

    public void TakeDamage(int damage)
    {
        health -= damage;
        // Health may go negative, e.g. 10 health hit for 25 ends at -15, which still counts as
        // death.
        if(health <= 0)
        {
            anim.SetTrigger("die");
            Destroy(healthBar.gameObject);
            // Disabling stops Update from touching the destroyed slider, but the coroutine started
            // below keeps running on a disabled component.
            enabled = false;
            goal.SetActive(true);
            StartCoroutine(WaitAndDestory());
        }
    }

    public IEnumerator WaitAndDestory()
    {
        yield return new WaitForSeconds(2f);
        // Destroying the parent also removes this object, so the boss needs a parent transform.
        Destroy(transform.parent.gameObject);
    }
}
