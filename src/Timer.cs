/*
 * Counts down a time limit shown as minutes and seconds, and ends the game when it runs out. A
 * repeating invoke adds 20 points every second until the timer expires. A static instance lets
 * other code add time.
 */
using UnityEngine;
using TMPro;

public class Timer : MonoBehaviour
{
    public static Timer control;
    public TextMeshProUGUI timer;
    
    private int minutes;
    public float seconds = 15f;
    public string format = "{0:00}";
 
    // Awake is called when the script instance is being loaded.
    void Awake()
    {
        // AddTime uses this static reference, so only the last instance to wake receives added
        // time.
        control = this;
    }
    
    
    void Start()
    {
        InvokeRepeating("AddScore", 1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        if(LevelGenerator.gameOver)
            return;
            
        if(seconds <= 0f && !LevelGenerator.gameOver)
        {
            CancelInvoke("AddScore");
            LevelGenerator.GameOver();
            return;
        }
    
        // In the final six seconds the alpha pulses between 0 and 1, following the absolute sine
        // of twice the elapsed time.
        if (seconds <= 6f && seconds > 0f)    
        
            timer.color = new Color(timer.color.r, timer.color.g, timer.color.b, Mathf.Abs(Mathf.Sin(Time.time * 2f)));
        
        else
            timer.color = new Color(timer.color.r, timer.color.g, timer.color.b, 1f);

        
        seconds -= Time.deltaTime;
        // Integer casts truncate the value, so 75.8 seconds gives 1 minute and a remainder of 15,
        // shown as 1:15.
        minutes = ((int)seconds / 60);
        timer.text = minutes + ":" + string.Format(format, ((int)seconds % 60));
    }
    
    void AddScore()
    {
         Score.Add(20);
    }
    
    public static void AddTime(float time)
    {
        control.seconds += time;
        // The result is kept between 0 and 150 seconds.
        control.seconds = Mathf.Clamp(control.seconds, 0f, 150f);
    }
}
