/*
 * Draws numbers as digit prefabs, in one of three modes set by loai. Mode 0 redraws the live score
 * in Update whenever the shared static score reaches checkScore. Mode 1 draws score once at Start
 * in the do digit set. Mode 2 stores the best score in PlayerPrefs MaxDiem, draws it, then resets
 * score to 0. Every mode splits the value into up to four digits and centres them on vtDiem.
 */
using UnityEngine;

public class HienThiDiem : MonoBehaviour {
	public int loai;
	/// <summary>
	/// Shared by every instance and by DiemSo, which compares it against its own endScore.
	/// </summary>
	public static int score;
	/// <summary>
	/// DiemSo objects of loai 0 destroy themselves whenever this is false.
	/// </summary>
	public static bool destroy =true;
	public GameObject nenDiem;
	public GameObject Diem0;
	public GameObject Diem1;
	public GameObject Diem2;
	public GameObject Diem3;
	public GameObject Diem4;
	public GameObject Diem5;
	public GameObject Diem6;
	public GameObject Diem7;
	public GameObject Diem8;
	public GameObject Diem9;
	/// <summary>
	/// Centre point of the drawn digits; mode 0 also spawns nenDiem here.
	/// </summary>
	public Vector3 vtDiem; //VT HIEN THI

	//bien diem do
	public GameObject Diem0do;
	public GameObject Diem1do;
	public GameObject Diem2do;
	public GameObject Diem3do;
	public GameObject Diem4do;
	public GameObject Diem5do;
	public GameObject Diem6do;
	public GameObject Diem7do;
	public GameObject Diem8do;
	public GameObject Diem9do;
	//het bien diem do

	private int diemChay1;
	private int DNghin;
	private int DTram;
	private int DChuc;
	/// <summary>
	/// Half the distance between digit centres: 0.2 for modes 1 and 2, and 0.16 for the live score.
	/// </summary>
	private float khoangcachso=0.2f;
	/// <summary>
	/// Next score value that triggers a redraw in mode 0. It starts at 1, so a score of 0 is never
	/// drawn here.
	/// </summary>
	private int checkScore = 1;
	void Awake () {
		 

	}

	void Start () {

		if (loai == 0) 
		{
			Instantiate (nenDiem, vtDiem, Quaternion.identity);
		}

		if(loai == 1)//hien thi diem do dau man
		{
			khoangcachso=0.2f;

			diemChay1 = score; 
			// Splits the value into decimal digits: for 1234, DNghin 1, DTram 2, DChuc 3, and
			// diemChay1 becomes 4 below.
			DNghin = (diemChay1) / 1000;
			DTram = (diemChay1- DNghin * 1000) / 100;
			DChuc = (diemChay1  - (DNghin * 1000 + DTram * 100 ) )/ 10;

			diemChay1=diemChay1%10;


			
			// The highest non-zero digit picks the layout, so leading zeros are dropped but inner
			// zeros stay (105 shows 1, 0, 5). Digits sit 2*khoangcachso apart around vtDiem: 47
			// with 0.2 puts 4 at x-0.2 and 7 at x+0.2.
			if (DNghin > 0) {
				Vector3 vtp2d = new Vector3 (vtDiem.x - khoangcachso*3, vtDiem.y, 0);
				Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
				Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);
				Vector3 vts2d = new Vector3 (vtDiem.x + khoangcachso*3, vtDiem.y, 0);

				HienThiSoDiemDo(DTram, vtp1d);
				HienThiSoDiemDo(DChuc, vts1d);
				HienThiSoDiemDo(diemChay1, vts2d);
				HienThiSoDiemDo(DNghin, vtp2d);
			} 
			else if (DTram > 0) {
				Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso*2, vtDiem.y, 0);
				Vector3 vtgd = new Vector3 (vtDiem.x, vtDiem.y, 0);
				Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso*2, vtDiem.y, 0);

				HienThiSoDiemDo(DTram, vtp1d);
				HienThiSoDiemDo(DChuc, vtgd);
				HienThiSoDiemDo(diemChay1, vts1d);
			} 
			else if (DChuc > 0) {
				Vector3 vtgd = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
				Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);

				HienThiSoDiemDo(DChuc, vtgd);
				HienThiSoDiemDo(diemChay1, vts1d);
			} 
			else {
				Vector3 vtDiemChay = new Vector3 (vtDiem.x, vtDiem.y, 0);
				HienThiSoDiemDo(diemChay1, vtDiemChay);
			}
		
		}


		if (loai == 2) {//hien thi max diem

			khoangcachso=0.2f;


			// PlayerPrefs.GetInt returns 0 for a missing key, so the first finished round always
			// becomes the best score if positive.
			if(score>PlayerPrefs.GetInt("MaxDiem")){PlayerPrefs.SetInt("MaxDiem",score);}
			diemChay1= PlayerPrefs.GetInt("MaxDiem");
		

			DNghin = (diemChay1) / 1000;
			DTram = (diemChay1- DNghin * 1000) / 100;
			DChuc = (diemChay1  - (DNghin * 1000 + DTram * 100 ) )/ 10;
			
			diemChay1=diemChay1%10;
			
			
			
			if (DNghin > 0) {
				Vector3 vtp2d = new Vector3 (vtDiem.x - khoangcachso*3, vtDiem.y, 0);
				Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
				Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);
				Vector3 vts2d = new Vector3 (vtDiem.x + khoangcachso*3, vtDiem.y, 0);
				
				HienThiSoDiemDo(DTram, vtp1d);
				HienThiSoDiemDo(DChuc, vts1d);
				HienThiSoDiemDo(diemChay1, vts2d);
				HienThiSoDiemDo(DNghin, vtp2d);
			} 
			else if (DTram > 0) {
				Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso*2, vtDiem.y, 0);
				Vector3 vtgd = new Vector3 (vtDiem.x, vtDiem.y, 0);
				Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso*2, vtDiem.y, 0);
				
				HienThiSoDiemDo(DTram, vtp1d);
				HienThiSoDiemDo(DChuc, vtgd);
				HienThiSoDiemDo(diemChay1, vts1d);
			} 
			else if (DChuc > 0) {
				Vector3 vtgd = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
				Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);
				
				HienThiSoDiemDo(DChuc, vtgd);
				HienThiSoDiemDo(diemChay1, vts1d);
			} 
			else {
				Vector3 vtDiemChay = new Vector3 (vtDiem.x, vtDiem.y, 0);
				HienThiSoDiemDo(diemChay1, vtDiemChay);
			}
			// Resetting here means any loai 1 instance whose Start runs after this one reads 0.
			score=0;
		}

	}
	
	void Update () {
		if (loai == 0) {
			// One SoDiemChay-tagged object is removed per frame until none is found. Only then are
			// the new digits drawn and checkScore advanced, so a redraw takes as many frames as
			// there are old objects.
			if (score == checkScore) {
				GameObject soDiemChay = GameObject.FindWithTag("SoDiemChay");	
				if(soDiemChay){
					Destroy(soDiemChay);	
				}
				else{
				khoangcachso=0.16f;

				destroy=true;

				checkScore=checkScore+1;
				diemChay1 = score; 
				DNghin = (diemChay1) / 1000;
				DTram = (diemChay1- DNghin * 1000) / 100;
				DChuc = (diemChay1  - (DNghin * 1000 + DTram * 100 ) )/ 10;

				 
				diemChay1=diemChay1%10;


				
				if (DNghin > 0) {
					Vector3 vtp2d = new Vector3 (vtDiem.x - khoangcachso*3, vtDiem.y, 0);
					Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
					Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);
					Vector3 vts2d = new Vector3 (vtDiem.x + khoangcachso*3, vtDiem.y, 0);

					HienThiSoDiem(DTram, vtp1d);
					HienThiSoDiem(DChuc, vts1d);
					HienThiSoDiem(diemChay1, vts2d);
					HienThiSoDiem(DNghin, vtp2d);
				} else if (DTram > 0) {
					Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso*2, vtDiem.y, 0);
					Vector3 vtgd = new Vector3 (vtDiem.x, vtDiem.y, 0);
					Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso*2, vtDiem.y, 0);

					HienThiSoDiem(DTram, vtp1d);
					HienThiSoDiem(DChuc, vtgd);
					HienThiSoDiem(diemChay1, vts1d);
				} else if (DChuc > 0) {
					Vector3 vtgd = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
					Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);

					HienThiSoDiem(DChuc, vtgd);
					HienThiSoDiem(diemChay1, vts1d);
				} else {
					Vector3 vtDiemChay = new Vector3 (vtDiem.x, vtDiem.y, 0);
					HienThiSoDiem(diemChay1, vtDiemChay);
				}
				}
			} else if (score > checkScore) {
				// A jump past checkScore (for example, a +100 bonus) redraws once and sets
				// checkScore to score+1, so later single steps match the equality branch again.
				GameObject soDiemChay = GameObject.FindWithTag("SoDiemChay");	
				if(soDiemChay){
					Destroy(soDiemChay);	
				}
				else{
				khoangcachso=0.16f;
				destroy=false;
				checkScore=score+1;
				diemChay1 = score; 
				DNghin = (diemChay1) / 1000;
				DTram = (diemChay1- DNghin * 1000) / 100;
				DChuc = (diemChay1  - (DNghin * 1000 + DTram * 100 ) )/ 10;
				 
				diemChay1=diemChay1%10;


				
				if (DNghin > 0) {
					destroy=true;
					Vector3 vtp2d = new Vector3 (vtDiem.x - khoangcachso*3, vtDiem.y, 0);
					Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
					Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);
					Vector3 vts2d = new Vector3 (vtDiem.x + khoangcachso*3, vtDiem.y, 0);
					
					HienThiSoDiem(DTram, vtp1d);
					HienThiSoDiem(DChuc, vts1d);
					HienThiSoDiem(diemChay1, vts2d);
					HienThiSoDiem(DNghin, vtp2d);
				} else if (DTram > 0) {
					destroy=true;
					Vector3 vtp1d = new Vector3 (vtDiem.x - khoangcachso*2, vtDiem.y, 0);
					Vector3 vtgd = new Vector3 (vtDiem.x, vtDiem.y, 0);
					Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso*2, vtDiem.y, 0);
					
					HienThiSoDiem(DTram, vtp1d);
					HienThiSoDiem(DChuc, vtgd);
					HienThiSoDiem(diemChay1, vts1d);
				} else if (DChuc > 0) {
					destroy=true;
					Vector3 vtgd = new Vector3 (vtDiem.x - khoangcachso, vtDiem.y, 0);
					Vector3 vts1d = new Vector3 (vtDiem.x + khoangcachso, vtDiem.y, 0);
					
					HienThiSoDiem(DChuc, vtgd);
					HienThiSoDiem(diemChay1, vts1d);
				} else {
					destroy=true;
					Vector3 vtDiemChay = new Vector3 (vtDiem.x, vtDiem.y, 0);
					HienThiSoDiem(diemChay1, vtDiemChay);
				}

			
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns the plain digit prefab for s at vt; values outside 0 to 9, such as a thousands digit
	/// above 9, spawn nothing.
	/// </summary>
	void HienThiSoDiem(int s, Vector3 vt)//hien thi diem
	{
		switch (s) 
		{
		case 0:Instantiate(Diem0,vt , Quaternion.identity);
			break;
		case 1:Instantiate(Diem1,vt , Quaternion.identity);
			break;
		case 2:Instantiate(Diem2,vt , Quaternion.identity);
			break;
		case 3:Instantiate(Diem3,vt , Quaternion.identity);
			break;
		case 4:Instantiate(Diem4,vt , Quaternion.identity);
			break;
		case 5:Instantiate(Diem5,vt , Quaternion.identity);
			break;
		case 6:Instantiate(Diem6,vt , Quaternion.identity);
			break;
		case 7:Instantiate(Diem7,vt , Quaternion.identity);
			break;
		case 8:Instantiate(Diem8,vt , Quaternion.identity);
			break;
		case 9:Instantiate(Diem9,vt , Quaternion.identity);
			break;
		}
	}

	/// <summary>
	/// Same mapping as HienThiSoDiem but with the do prefab set, used by modes 1 and 2.
	/// </summary>
	void HienThiSoDiemDo(int s, Vector3 vt)//hien thi diem
	{
		switch (s) 
		{
		case 0:Instantiate(Diem0do,vt , Quaternion.identity);
			break;
		case 1:Instantiate(Diem1do,vt , Quaternion.identity);
			break;
		case 2:Instantiate(Diem2do,vt , Quaternion.identity);
			break;
		case 3:Instantiate(Diem3do,vt , Quaternion.identity);
			break;
		case 4:Instantiate(Diem4do,vt , Quaternion.identity);
			break;
		case 5:Instantiate(Diem5do,vt , Quaternion.identity);
			break;
		case 6:Instantiate(Diem6do,vt , Quaternion.identity);
			break;
		case 7:Instantiate(Diem7do,vt , Quaternion.identity);
			break;
		case 8:Instantiate(Diem8do,vt , Quaternion.identity);
			break;
		case 9:Instantiate(Diem9do,vt , Quaternion.identity);
			break;
		}
	}
}
