using UnityEngine;

// Script için bir görsel belirt. Bu görsel direksyionun görseli olacak
// Girdiğin görseli merkezine alarak aşağı kısmı ekranın altına sabitle

public class MyWheelPc : MonoBehaviour {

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
	/// Returns the angle scaled to -1..1 with the sign flipped, so clockwise is positive. For
	/// example, -250 of 500 gives 0.5.
	/// </summary>
	public float getFloatSteer()
	{
		return direksiyonEgim / maksimumDonusAcisi * -1.0f;
	}

    /// <summary>
    /// The rectangle uses GUI coordinates, with y measured down from the top. The centre is flipped
    /// to y-up to match Input.mousePosition. With height 1080 and size 256, the rectangle top is
    /// 804 and the centre y is 148. The left edge is at -36, partly off-screen.
    /// </summary>
    void Start()
    {
        // Direksiyon devam ediyor mu devam etmiyor mu boolean'ı
        direksiyonTutuluyor = false;

        // Direksiyon pozisyonu
        direksiyonKonum = new Rect( - direksiyonEbat + 220, Screen.height - direksiyonEbat - 20, direksiyonEbat, direksiyonEbat);

        // Direksiyonun merkezi  açı kontrolü için
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height- direksiyonKonum.y - direksiyonKonum.height * 0.5f);

        // Direksiyondaki derece
        direksiyonEgim = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
       
      if (direksiyonTutuluyor == true)
        {
            Vector2 dokunmaPozisyonu = Input.mousePosition;
            // This is an unsigned angle from straight up, 0..180. The side of the centre picks the
            // direction below, so crossing the top or bottom stays continuous.
            float direksiyonYeniEgim = Vector2.Angle(Vector2.up, dokunmaPozisyonu - direksiyonMerkez);

            // Close to the centre the angle jumps wildly, so no turning is applied within 20 px.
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

            // The limit can exceed 360, so the wheel may turn more than one full revolution.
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
            
            if (Input.GetMouseButtonUp(0))
            {
                direksiyonTutuluyor = false;
            }

        }
        else 
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (direksiyonKonum.Contains(new Vector2(Input.mousePosition.x, Screen.height-Input.mousePosition.y)))
                {
                    Vector2 dokunmaPozisyonu = Input.mousePosition;
                    direksiyonTutuluyor = true;
                    // Seeding the previous angle makes the first drag frame add nothing.
                    direksiyonEskiEgim = Vector2.Angle(Vector2.up, dokunmaPozisyonu - direksiyonMerkez);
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
                    // The return speed is in degrees per second: 200 at 60 fps is about 3.3 per
                    // frame. Snapping to zero stops it overshooting past centre.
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
        // The angle is negated, so positive egim draws anticlockwise. deltaPivot moves the pivot
        // off the rectangle centre.
        GUIUtility.RotateAroundPivot((-direksiyonEgim), direksiyonKonum.center + deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        // Restoring the matrix keeps the rotation off any GUI drawn afterwards.
        GUI.matrix = matrix;
    }


}
