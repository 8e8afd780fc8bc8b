using UnityEngine;

// Script için bir görsel belirt. Bu görsel direksyionun görseli olacak
// Girdiğin görseli merkezine alarak aşağı kısmı ekranın altına sabitle

public class MyWheel : MonoBehaviour {

    // Direksiyonun görseli
    public Texture2D direksiyonTexture;

    // Direksiyonun boyutu
    public float direksiyonEbat = 256.0f;

    // Dönüş derecesi
    private float direksiyonEgim = 0.0f;

    // Direksiyonu çevirme açısı
    public float maksimumDonusAcisi = 500.0f;

    // dokunma başlangıç durumu
    private bool direksiyonTutuluyor = false;

    // Direksiyonun konumu
    private Rect direksiyonKonum;

    // Rect direksiyonun merkezi ve açı kontrolü için
    private Vector2 direksiyonMerkez;

    // Direksiyonun eski açısı
    private float direksiyonEskiEgim = 0.0f;

    // Açı offset
    public Vector2 deltaPivot = Vector2.zero;

    public float direksiyonDuzelmeHizi = 200;


    /// <summary>
    /// -1 means no finger is being tracked.
    /// </summary>
    private int parmakId=-1;


    /// <summary>
    /// The rectangle sits 50 px from the left with its bottom 35 px above the screen edge. The
    /// centre is flipped to y-up because touch positions are y-up.
    /// </summary>
    void Start()
    {
        // Direksiyon devam ediyor mu devam etmiyor mu boolean'ı
        direksiyonTutuluyor = false;

        // Direksiyon pozisyonu

        direksiyonKonum = new Rect(50, Screen.height - direksiyonEbat - 35, direksiyonEbat, direksiyonEbat);


        // Direksiyonun merkezi  açı kontrolü için
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);

        // Direksiyondaki derece
        direksiyonEgim = 0.0f;
    }

	public float getFloatSteer()
	{
		// Returns the angle scaled to -1..1 with the sign flipped. For example, 250 of 500 gives
		// -0.5.
		return direksiyonEgim / maksimumDonusAcisi * -1.0f;
	}

    // Update is called once per frame
    void Update()
    {
        if (direksiyonTutuluyor == true)
        {
            Vector2 dokunmaPozisyonu=Vector2.zero;
            foreach (Touch dokunma in Input.touches)
            {
                // Only the finger that grabbed the wheel steers, so other touches leave it alone.
                if(dokunma.fingerId==parmakId)
                {
                    dokunmaPozisyonu = dokunma.position;
                    // The lifting frame still steers with its last position before release.
                    if (dokunma.phase == TouchPhase.Canceled || dokunma.phase == TouchPhase.Ended)
                    {
                        direksiyonTutuluyor = false;
                    }
                }
            }
            // This is an unsigned angle from straight up, 0..180. The side of the centre picks the
            // direction.
            float direksiyonYeniEgim = Vector2.Angle(Vector2.up, dokunmaPozisyonu - direksiyonMerkez);

            // Within 20 px of the centre the angle is unstable, so turning is skipped.
            if (Vector2.Distance(dokunmaPozisyonu, direksiyonMerkez) > 20)
            {
                if (dokunmaPozisyonu.x > direksiyonMerkez.x)
                {
                    direksiyonEgim -= (direksiyonYeniEgim - direksiyonEskiEgim);
                }
                else
                {
                    direksiyonEgim += (direksiyonYeniEgim - direksiyonEskiEgim);
                }
            }

            if (direksiyonEgim > maksimumDonusAcisi)
            {
                direksiyonEgim = maksimumDonusAcisi;
            }
            else if (direksiyonEgim < -maksimumDonusAcisi)
            {
                direksiyonEgim = -maksimumDonusAcisi;
            }

            // This is stored even inside the dead zone, so leaving it causes no jump.
            direksiyonEskiEgim = direksiyonYeniEgim;
        }
        else 
        {
            foreach (Touch dokunma in Input.touches)
            {
                // Only a touch that begins inside the wheel grabs it. A finger sliding in later is
                // ignored.
                if (dokunma.phase == TouchPhase.Began)
                {
                    if (direksiyonKonum.Contains(new Vector2(dokunma.position.x, Screen.height-dokunma.position.y)))
                    {
                        direksiyonTutuluyor = true;
                        direksiyonEskiEgim = Vector2.Angle(Vector2.up, dokunma.position - direksiyonMerkez);
                        // If several touches begin inside the wheel in one frame, the last one
                        // wins.
                        parmakId = dokunma.fingerId;
                    }
                }
            }

            // eğer direksiyon açısı 0.0f ise direksiyon sabit kalsın
            if (!Mathf.Approximately(0.0f, direksiyonEgim))
            {

                // direksiyon geri dönme hızı
                float direksiyonDuzelmeOrani = direksiyonDuzelmeHizi * Time.deltaTime;

                // eğer geri dönme açısı mevcut açının değerinden büyükse bu değeri 0 yap
                if (Mathf.Abs(direksiyonDuzelmeOrani) > Mathf.Abs(direksiyonEgim))
                {
                    // At 200 degrees per second and 60 fps the wheel returns about 3.3 per frame.
                    // Snapping avoids overshooting centre.
                    direksiyonEgim = 0.0f;
                }
                else
                {
                    // eğer direksiyon pozitif yönde ise açıyı azalt 
                    // negatif yönde ise açıyı arttır
                    if (direksiyonEgim> 0.0f)
                    {
                        direksiyonEgim -= direksiyonDuzelmeOrani;
                    }
                    else
                    {
                        direksiyonEgim += direksiyonDuzelmeOrani;
                    }
                }
            }

            
        }
    }



    void OnGUI()
    {
        Matrix4x4 matrix = GUI.matrix;
        GUIUtility.RotateAroundPivot((-direksiyonEgim), direksiyonKonum.center + deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        // Restoring the matrix keeps the rotation off later GUI.
        GUI.matrix = matrix;
    }


}
