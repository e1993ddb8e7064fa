/*
 * Holds game state shared across scenes in one lazily created instance, a plain class rather than
 * a component, reachable from any script through Instance and kept by its static field across
 * scene loads.
 */
using UnityEngine;


public class GameManager
{
    /// <summary>
    /// The private constructor leaves Instance as the only way to obtain the object.
    /// </summary>
    private GameManager ( ) { }

    private static GameManager instance ;

    public static GameManager Instance
    {
		get
		{
            if ( instance == null )
			{
                instance = new GameManager ( ) ;
            }

            return instance ; 
        }
	}

    public Vector3 is_old_position;

    public int SceneCount;

    public int clibingCount;
    public int clibingCount2;
    public int clibingCount3;
    public int basketCount;
    public int CountForTrollyMove;
    public int laserCount;
    public int cocunutsCount;
    public int spoilCount;
    public int countForNextScene;
    public int mudCount;
    public int handCount;
    public int peelingCount;
    public int goForScene7;

    public int wall1;
    public int wall2;
    public int wall3;
    public int wall4;

    public int machineCount;
    public int jarFull11;
    public int jarFull22;
    public int nextCount;

    public bool b_timer1;
    public int timerCount;
    public int knifeCount;
    /// <summary>
    /// Starts true; every other flag and counter starts at false or zero.
    /// </summary>
    public bool b_timer = true;
}
