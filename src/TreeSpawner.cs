/*
 * Spawns a random tree prefab each time a countdown of delayTimer seconds runs out. Every spawn
 * counts as a point: the score is written back to GameManager, and a new best is saved in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreeSpawner : MonoBehaviour 
{
    private int bestscore, score;

    public Text scoretxt, Bestscoretxt;

    public GameObject[] trees; 

    public float maxPos, minPos, delayTimer;

    public GameObject Canvas_For_Tree;

    private GameObject newObj;

    private float timer;

    private int treeIndex;

    // Use this for initialization
    void Start () 
	{
        timer = delayTimer;// Set spawner first timer
        score = GameManager.instance.score;
        bestscore = PlayerPrefs.GetInt("bestscore");

        Bestscoretxt.text = "BestScore: " + bestscore;

    }

    // Update is called once per frame
    void Update () 
	{
		timer -= Time.deltaTime;

        if (timer <= 0.0f)
        {
            // X is a random float between minPos and maxPos. Y and z come from the spawner, so
            // trees appear along its row.
            Vector3 spawnpos = new Vector3(Random.Range(minPos, maxPos), transform.position.y, transform.position.z);

            // The integer range gives 0 to 2, so trees needs at least three entries.
            treeIndex = Random.Range(0, 3);

            newObj = Instantiate(trees[treeIndex], spawnpos, transform.rotation);

            newObj.transform.parent = Canvas_For_Tree.transform;//for drag and resizeable

            score++;
            GameManager.instance.score = score;
            scoretxt.text = "Score: " + score;
         
            if(score>bestscore)
            {                
                PlayerPrefs.SetInt("bestscore", score);
                Bestscoretxt.text = "BestScore: " + PlayerPrefs.GetInt("bestscore");

            }

            timer = delayTimer;
        }
    }

}
