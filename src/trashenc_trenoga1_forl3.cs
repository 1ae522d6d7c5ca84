/*
 * Moves a pushable object one cell at a time across an 11 by 11 grid while the player stays in its
 * trigger. The push axis is whichever of the X or Z gaps between object and player is larger. A
 * move happens only if the neighbouring cell lies inside the grid and is not 1 in wallMap. binx or
 * biny then changes at once, and AnimeAddArg slides the transform there over several waits.
 * Suspended, set by that coroutine, blocks further pushes until the slide ends. With IsWheeled
 * set, Start records both wheel sets' local positions and each move parks one set at the hidden
 * cube.
 */
using System.Collections;
using UnityEngine;

public class trashenc_trenoga1_forl3 : MonoBehaviour
{
    public Transform _UnvisibleCube;

    /// <summary>
    /// Local position restored to StraightWheels on Z moves, captured in Start when IsWheeled is
    /// nonzero.
    /// </summary>
    public float StraightPosX = 0.01f;
    public float StraightPosY = 0.01f;
    public float StraightPosZ = 0.01f;

    /// <summary>
    /// Local position restored to NonStraightWheels on X moves, captured in Start.
    /// </summary>
    public float NonStraightPosX = 0.01f;
    public float NonStraightPosY = 0.01f;
    public float NonStraightPosZ = 0.01f;

    public float StartPosX = 0.01f;
    public float StartPosY = 0.01f;
    public float StartPosZ = 0.01f;

    /// <summary>
    /// Nonzero enables wheel swapping; zero leaves both wheel transforms alone.
    /// </summary>
    public int IsWheeled = 0;
    public Transform StraightWheels;
    public Transform NonStraightWheels;
    public int IsStraight = 1;

    public float SavedScaleX;
    public float SavedScaleY;
    public float SavedScaleZ;

    public ParticleEmitter TrenogaEmitter;
    public ParticleEmitter BuldozerEmitter;

    public Transform PlayerPos;
    /// <summary>
    /// A slide is split into 5 steps 0.15 s apart, so each move takes about 0.75 s.
    /// </summary>
    private int nAnime = 5;
    private float AnimeTime = 0.15f;
    public Animation PlayerAnime;
    /// <summary>
    /// 1 while a slide coroutine runs; OnTriggerStay returns early meanwhile.
    /// </summary>
    public int Suspended = 0;
    public int locked = 0;

    /// <summary>
    /// The X distance between these two edges, divided by 11, gives the cell size.
    /// </summary>
    public Transform TileEdgeA;
    public Transform TileEdgeB;

    private float tiledim;
    public float ZDistance;
    public float ExtraDistanceA;
    public float ExtraDistanceB;
    public float ExtraDistanceC;
    public float minz;
    public float XDistance;

    /// <summary>
    /// Current column and row, kept within 0..10; wallMap is indexed [biny][binx].
    /// </summary>
    public int binx = 3;
    public int biny = 6;
    public Transform anotherbin;
    public Transform thisbinin;
    private int[][] wallMap = new int[11][];

    /// <summary>
    /// Moves by dx and dz in nAnime equal parts; with tiledim 2 each of the 5 steps shifts 0.4.
    /// Suspended is set before the first yield, so it is already 1 when StartCoroutine returns.
    /// </summary>
    public IEnumerator AnimeAddArg(float dx, float dz)
    {
        Suspended = 1;
        for (int i = 0; i < nAnime; i++)
        {
            Vector3 position = transform.position;
            position.x = transform.position.x + dx / nAnime;
            transform.position = position;
            position = transform.position;
            position.z = transform.position.z + dz / nAnime;
            transform.position = position;
            yield return new WaitForSeconds(AnimeTime);
        }
        Suspended = 0;
    }

    /// <summary>
    /// Returns true for every input, so the bounds and wallMap alone decide a move.
    /// </summary>
    public bool AddCond(int x, int y, int xnew, int ynew)
    {
        return 1 > 0;
    }

    public void OnTriggerStay(Collider other)
    {
        // Skipping pushes mid-slide keeps the grid cell and the transform from drifting apart.
        if (Suspended == 1) return;

        // Rows are rebuilt on each call; in rows 8–10 columns 0–4 block, and in rows 0–7 columns
        // 0–3 block.
        wallMap[10] = new int[] { 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0 };
        wallMap[9] = new int[] { 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0 };
        wallMap[8] = new int[] { 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0 };
        wallMap[7] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        wallMap[6] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        wallMap[5] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        wallMap[4] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        wallMap[3] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        wallMap[2] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        wallMap[1] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        wallMap[0] = new int[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };

        // With edges at x 0 and 22, for example, each cell is 2 units wide.
        tiledim = Mathf.Abs(TileEdgeA.position.x - TileEdgeB.position.x);
        tiledim = tiledim / 11;

        if (other.GetComponent<ThirdPersonStatus>() != null)
        {
            PlayerAnime.CrossFade("push", 0.1f);

            ZDistance = Mathf.Abs(transform.position.z - PlayerPos.position.z);
            minz = ZDistance;
            XDistance = Mathf.Abs(transform.position.x - PlayerPos.position.x);

            // The larger gap picks the axis, and ties go to Z; an offset of 1.5 in X and 0.5 in Z
            // pushes along X.
            if (XDistance > minz)
            {
                // The object is at greater X than the player, so it moves toward +X, which is binx
                // - 1: columns count against world X.
                if (transform.position.x > PlayerPos.position.x)
                {
                    // The bounds test comes first so the && short-circuit never indexes past the
                    // row.
                    if (binx > 0 && wallMap[biny][binx - 1] != 1 && AddCond(binx, biny, binx - 1, biny))
                    {
                        // An X move hides StraightWheels at the invisible cube and restores
                        // NonStraightWheels.
                        if (IsWheeled != 0)
                        {
                            StraightWheels.localPosition = _UnvisibleCube.localPosition;
                            NonStraightWheels.localPosition = new Vector3(NonStraightPosX, NonStraightPosY, NonStraightPosZ);
                        }

                        // The cell changes now, before the slide finishes; Suspended stops a
                        // second push counting twice.
                        binx = binx - 1;

                        // Sound plays only if an AudioSource is attached.
                        if (audio) audio.Play();
                        StartCoroutine(AnimeAddArg(tiledim, 0));
                    }
                }
                else
                {
                    // Mirror case: the player is at greater X, so the object moves toward -X and
                    // the column rises.
                    if (binx < 10 && wallMap[biny][binx + 1] != 1 && AddCond(binx, biny, binx + 1, biny))
                    {
                        if (IsWheeled != 0)
                        {
                            StraightWheels.localPosition = _UnvisibleCube.localPosition;
                            NonStraightWheels.localPosition = new Vector3(NonStraightPosX, NonStraightPosY, NonStraightPosZ);
                        }

                        binx = binx + 1;

                        if (audio) audio.Play();
                        StartCoroutine(AnimeAddArg(tiledim * -1, 0));
                    }
                }
            }
            else
            {
                // Rows also count against world Z: an object at greater Z moves +Z and biny falls.
                if (transform.position.z > PlayerPos.position.z)
                {
                    if (biny > 0 && wallMap[biny - 1][binx] != 1 && AddCond(binx, biny, binx, biny - 1))
                    {
                        if (IsWheeled != 0)
                        {
                            // A Z move shows the straight wheels and hides the others.
                            NonStraightWheels.localPosition = _UnvisibleCube.localPosition;
                            StraightWheels.localPosition = new Vector3(StraightPosX, StraightPosY, StraightPosZ);
                        }

                        biny = biny - 1;

                        if (audio) audio.Play();
                        StartCoroutine(AnimeAddArg(0, tiledim));
                    }
                }
                else
                {
                    // Mirror case toward -Z, with the row rising up to 10.
                    if (biny < 10 && wallMap[biny + 1][binx] != 1 && AddCond(binx, biny, binx, biny + 1))
                    {
                        if (IsWheeled != 0)
                        {
                            NonStraightWheels.localPosition = _UnvisibleCube.localPosition;
                            StraightWheels.localPosition = new Vector3(StraightPosX, StraightPosY, StraightPosZ);
                        }

                        biny = biny + 1;

                        if (audio) audio.Play();
                        StartCoroutine(AnimeAddArg(0, tiledim * -1));
                    }
                }
            }
        }
    }

    public void Reset()
    {
    }

    public void Start()
    {
        StartPosX = transform.position.x;
        StartPosY = transform.position.y;
        StartPosZ = transform.position.z;

        // Wheel positions must be read before hiding one set, or the hidden cube's position would
        // be saved instead.
        if (IsWheeled != 0)
        {
            IsStraight = 1;
            StraightPosX = StraightWheels.localPosition.x;
            StraightPosY = StraightWheels.localPosition.y;
            StraightPosZ = StraightWheels.localPosition.z;

            NonStraightPosX = NonStraightWheels.localPosition.x;
            NonStraightPosY = NonStraightWheels.localPosition.y;
            NonStraightPosZ = NonStraightWheels.localPosition.z;

            // Only the straight wheels show at first.
            NonStraightWheels.localPosition = _UnvisibleCube.localPosition;
        }
    }
}
