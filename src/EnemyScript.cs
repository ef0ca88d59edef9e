/*
 * Drives a melee enemy: each frame it re-finds the tagged player, copies the player's animation
 * state from characterScript and measures distance, then punches within 2 units or runs within 30.
 * Trigger hits count only while the player's state matches the colliding limb. Each hit takes 30
 * from 180 health, and death turns off navigation, roaming and colliders, shows the surrender
 * object and drops the minimap icon.
 */
using UnityEngine;

public enum EnemyAnimationScript
{
    EWalk,
    ERun,
    EAttack,
    EBlock,
    EHit,
    ESurrend,
    EdeathMelee,
    EDeathGun
}

public class EnemyScript : MonoBehaviour
{
    bool icon;

    public GameObject Megatron;
    public Megatron2AnimationStates robo;
    public Animator Eanim;
    public GameObject ch;
    Animator roboAnim;
    public characterScript character;
    public EnemyAnimationScript currentState = EnemyAnimationScript.EWalk;

    // Start is called before the first frame update
    void Start()
    {
        Eanim = GetComponent<Animator>();
        roboAnim = ch.GetComponent<Animator>();
        character = roboAnim.gameObject.GetComponent<characterScript>();
        audi = GetComponent<AudioSource>();
    }

    private float attackDamage = 30f;
    public float EnemyHealth;
    private float startingHealth = 180f;
    private AudioSource audi;

    void Awake()
    {
        EnemyHealth = startingHealth;


    }

    // Update is called once per frame
    void Update()
    {
        // If no object is tagged "Player", the previous Megatron reference is kept.
        Megatron = GameObject.FindGameObjectWithTag("Player") ?? Megatron;
        robo = character.currentState;

        distance = Vector3.Distance (transform.position, Megatron.transform.position);
        EnemyAttack();
        Run();


    }




    void OnTriggerEnter(Collider col)
    {
        // A "Punch" collider arriving during a kick, or a "Foot" collider during a punch, does
        // nothing; requiring positive health stops hits after death.
        if (((col.gameObject.tag == "Punch" && robo == Megatron2AnimationStates.punch) || (col.gameObject.tag == "Foot" && robo == Megatron2AnimationStates.kick)) && EnemyHealth > 0)       
        {
            Eanim.Play("EHitreaction");
            audi.Play();
            DieEnemy(attackDamage, hit);
        }

    }

    void Run(){
        if (distance <30) {
            Eanim.SetTrigger ("Run");
            GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 5;
        }
    }

    void EnemyAttack()
    {
        // Disabling the agent holds the enemy still while punching; re-enabling only while alive
        // keeps a dead enemy's agent off.
        if (distance<2 && EnemyHealth >0 && Megatron.activeInHierarchy == true){
			transform.LookAt (Megatron.transform);
            Eanim.SetTrigger("EnemyPunch");
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }
        else if (EnemyHealth > 0)
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
    }





    Vector3 hit;
    float distance;
    float distanceC;
    float distanceB;
    public GameObject surrender;
    public Collider col;
    public void DieEnemy(float amount, Vector3 hitPoint)
    {
        EnemyHealth -= amount;
        // Six hits of 30 take 180 to 0, so the sixth triggers death.
        if (EnemyHealth <= 0.0f)
        {
            Eanim.SetTrigger("Death");
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            GetComponent<Roaming>().enabled = false;
            GetComponent<Collider>().enabled = false;
            col.enabled = false;
            surrender.SetActive(true);
            GetComponent<bl_MiniMapItem>().DestroyItem(icon);


        }
    }
}
