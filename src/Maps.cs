using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Maps : MonoBehaviour {
	
	/// <summary>
	/// Each TileSet holds ten stages. Stage1_10 serves stages 1–10 of a theme and Stage11_20 serves
	/// 11–20; see SetStage.
	/// </summary>
	public TileSet Stage1_10;
	public TileSet Stage11_20;
	[System.Serializable]
	public struct TileSet
	{
		public TilesInfo Stage1;
		public TilesInfo Stage2;
		public TilesInfo Stage3;
		public TilesInfo Stage4;
		public TilesInfo Stage5;
		public TilesInfo Stage6;
		public TilesInfo Stage7;
		public TilesInfo Stage8;
		public TilesInfo Stage9;
		public TilesInfo Stage10;
	}
	[System.Serializable]
	public struct TilesInfo
	{
		/// <summary>
		/// The grid size in tiles. All index lists below use row-major numbering over this size.
		/// </summary>
		public int MX_Size;
		public int MY_Size;
		public List<int> Long;
		public List<int> Back;
		public List<int> Invisible;
		/// <summary>
		/// PlayerStart and Goal are tile indices, not positions.
		/// </summary>
		public int PlayerStart;
		public int Goal;
	}
	
	List<int> Long = new List<int>();
	List<string> MoveRotate = new List<string>();
	List<int> Back = new List<int>();
	List<int> Invisible = new List<int>();
	
	public GameObject TileCube;				//큐브 프리팹
	public int ThisStageNum = 8;
	float MX_Size = 5;
	float MY_Size = 5;						//맵 크기
	
	public List<GameObject> Tiles = new List<GameObject>();	//타일들
	
	/// <summary>
	/// The delay between consecutive tile turns in every line and circle animation.
	/// </summary>
	float RotateTilesTime = 0.05f;				//타일 회전 텀
	
	public GameObject GameUI;
	 
	string[] ArrayToRotate;
	/// <summary>
	/// The offset applied to tile numbers; at 0, tile number and list index are the same.
	/// </summary>
	int SetToNotZero = 0;
	
	/// <summary>
	/// This is rebuilt by MoveCheck, ItemToReverceTile and ReviveToTile, and read by ClickCheck,
	/// MoveDown and ItemToRotate.
	/// </summary>
	List<GameObject> MoveOnTiles = new List<GameObject>();	//플레이어가 이동할 수 있는 타일들
	
	/// <summary>
	/// Each temp list holds one direction's tiles from the last collection, to be read by the
	/// animation coroutines. ListClear empties all of them.
	/// </summary>
	List<GameObject> TempRotateTile = new List<GameObject>();	//타일 교체 할 때 회전 타일 넣어주기용 임시 리스트 - 1
	List<GameObject> TempRotateLineLTile = new List<GameObject>();	//타일 교체 할 때 회전 타일 넣어주기용 임시 리스트 - 2
	List<GameObject> TempRotateLineTile = new List<GameObject>();	//타일 교체 할 때 회전 타일 넣어주기용 임시 리스트 - 3
	List<GameObject> TempRotateUpLTile = new List<GameObject>();	//타일 교체 할 때 회전 타일 넣어주기용 임시 리스트 - 4
	List<GameObject> TempRotateUpTile = new List<GameObject>();		//타일 교체 할 때 회전 타일 넣어주기용 임시 리스트 - 5
	List<GameObject> TempRotateDownLTile = new List<GameObject>();	//타일 교체 할 때 회전 타일 넣어주기용 임시 리스트 - 6
	List<GameObject> TempRotateDownTile = new List<GameObject>();	//타일 교체 할 때 회전 타일 넣어주기용 임시 리스트 - 7
	
	/// <summary>
	/// XRange is the column spacing. XLineRange is the extra shift per odd row passed.
	/// XLinetoChange is the fixed offset of odd rows. YRange is the row spacing.
	/// </summary>
	float XRange = 0.975f;
	float XLineRange = 0.2f;
	float YRange = 0.73f;		//타일 겹치거나 넓게 해주기 저장용
	float XLinetoChange = 0.6f;
	int orderLayer = 1;		//타일 소팅 레이어용
	
	GameObject Player;
	GameObject Cams;
	
	void Start(){
		SoundManager.Instance.InGameScene();
		ThisStageNum = PlayerManager.Instance.Stage;				//PlayerMgr에서 스테이지 불러오기
		// PlayerSetNum is set before the board exists because it only copies the start index out
		// of the stage data.
		PlayerManager.Instance.PlayerSetNum = SetStage().PlayerStart;
		Player = GameObject.Find("Player");				//플레이어 찾기
		Cams = GameObject.Find("Main Camera");			//카메라 찾기
		
		MX_Size = SetStage().MX_Size;				//맵 가로 사이즈
		MY_Size = SetStage().MY_Size;				//맵 세로 사이즈
		// The sizes are cast to int because the index arithmetic elsewhere uses whole tiles.
		PlayerManager.Instance.MX_Size = (int)MX_Size;		//PlayerMgr에게 맵 가로 사이즈 보냄 - 시작 인덱스 가늠용
		PlayerManager.Instance.MY_Size = (int)MY_Size;
		
		
		// The order is required. ArrayToRotate must exist before TileSetting reads it, and Tiles
		// must be built before SetTileState and PlayerSetting index into it.
		SetLevRotate_toScript(ThisStageNum);		//자동으로 레벨 및 회전 디자인 해주는 스크립트 넘버에 맞게 불러오기
		TileSetting();								//타일들 설정 해주기
		SetTileState();								//불러온 레벨, 회전 타일 넘버를 기준으로 롱사이즈, 백사이즈 세팅
		PlayerSetting(SetStage().PlayerStart);		//시작타일 세팅해주기
		
		//튜토리얼 
		if(ThisStageNum >= 5) GameUI.SendMessage("WolfReady");
	}
	
	void Update(){
	
	}
	
	//맵 타일 끄기 - > 타일 버튼용
	void MapClear(){
		 // This switches off the whole board object, tiles included.
		 gameObject.active = false;
	}
	
	//회전 타일 넣어주기용 리스트 비우기
	void ListClear(){
		TempRotateTile.Clear();
		TempRotateLineLTile.Clear();
		TempRotateLineTile.Clear();
		TempRotateUpLTile.Clear();
		TempRotateUpTile.Clear();
		TempRotateDownLTile.Clear();
		TempRotateDownTile.Clear();
	}
	
	//시작 타일에 플레이어 이동, 적군이 돌아다닐 길에 시작 타일 넣어주기
	void PlayerSetting(int num){
		// The player is moved to the start tile's position, and that tile becomes the first entry
		// of the enemy's road.
		Player.SendMessage("GetPos",Tiles[num-SetToNotZero].transform.position);
		EnomyManager.Instance.EnomyRoad.Add(Tiles[num]);
		Tiles[num].SendMessage("SetStart");
	}
	
/// <summary>
/// Fills ArrayToRotate by ref from the theme scene's "_SetState" object. Themes 2 and 3 remove 20
/// and 40 from the stage number, matching SetStage. In any other scene ArrayToRotate stays unset,
/// and TileSetting fails on its first visible tile.
/// </summary>
void SetLevRotate_toScript(int Stage){
	string ObjectName = Application.loadedLevelName + "_SetState";
	if(Application.loadedLevelName == "Tema_Game_1")	
		GameObject.Find(ObjectName).GetComponent<Tema_1_SetTileState>().ReturnTileState(Stage,ref ArrayToRotate);
	else if(Application.loadedLevelName == "Tema_Game_2"){
		GameObject.Find(ObjectName).GetComponent<Tema_2_SetTileState>().ReturnTileState(Stage - 20,ref ArrayToRotate);
	}
	else if(Application.loadedLevelName == "Tema_Game_3"){
		GameObject.Find(ObjectName).GetComponent<Tema_3_SetTileState>().ReturnTileState(Stage - 40,ref ArrayToRotate);
	}
}

	
	
void SetTileState()
{
	Long.Clear();
	Back.Clear();
	// These are the stage asset's own lists, not copies. The Clear calls above run before the
	// reassignment, so they empty the previous lists, not the stage data.
	Back = SetStage().Back;	//스테이지 파일에서 백사이즈 불러오기
	Long = SetStage().Long; //스테이지 파일에서 롱사이즈 불러오기
	
	// Each entry in Long and Back is a tile index in the row-major layout. Hidden tiles are
	// skipped because they are inactive and have no rotate data.
	if(Long.Count>0){
		for(int i=0; i<Long.Count; i++){				//가져온 롱 사이즈 타일
			if(Tiles[Long[i]].tag != "Invisible")		//숨어있는 투명 타일인지 체크
				Tiles[Long[i]].SendMessage("SetLong"); 	//롱 사이즈로 만들기
		}
	}
	
	
	if(Back.Count>0){
		for(int i=0; i<Back.Count; i++){				//가져온 백 사이즈 타일
			if(Tiles[Back[i]].tag != "Invisible")		//숨어있는 투명 타일인지 체크
				Tiles[Back[i]-SetToNotZero].SendMessage("SetBack"); //백 사이즈로 만들기
		}
	}
	
	// The goal is marked even if its index is hidden, so stage data must not place the goal on an
	// Invisible tile.
	Tiles[SetStage().Goal].SendMessage("SetGoal"); //골 타일 만들기
	
	// Only visible tiles get a collider, so hidden tiles can never be clicked.
	for(int i=0; i<Tiles.Count; i++){				//모든 타일들
		if(Tiles[i].tag != "Invisible")					//숨어있는 투명 타일인지 체크
			Tiles[i].SendMessage("SetCollider"); //클릭이 가능하게 BoxCollider 생성
	}
}



//회전, 롱사이즈, 백사이즈 불러와서 타일들 배열
void TileSetting(){

	
	string TileSet = "Tiles_Set";
	// Any previous tile root is destroyed at once rather than at the end of the frame, so the new
	// root with the same name is not confused with it.
	if(transform.Find(TileSet))
		DestroyImmediate(transform.Find(TileSet).gameObject);
	
	// The scale is reset so that tile positions in world units are not scaled by the board object.
	transform.localScale = new Vector3(1,1,1);
	
	Transform myTransform = new GameObject(TileSet).transform;
	myTransform.parent = transform;
	
	int row=0;
	Invisible.Clear();
	Invisible = SetStage().Invisible;	//숨어있는 투명 타일
					
		for (int i = 0; i < MY_Size; i++) {			//세로 길이
			// row counts the odd rows passed so far: i = 0,1,2,3,4 gives row = 0,1,1,2,2. The
			// extra 0.2 shift per odd row makes the rows lean so alternate rows interlock as
			// hexes.
			row += i % 2;							//상하 각각 한 칸씩 이동해서 나타내기 - 밀림 방지
			for (int j = 0; j <MX_Size; j++) {		//가로 길이
				
					// Tiles are numbered row by row from the bottom: index = row * MX_Size +
					// column. With MX_Size 5, the tile in row 2, column 3 is 13. Every neighbour
					// formula in this class relies on this layout.
					int MakeTile = (int)(i*MX_Size+j + SetToNotZero);
				
				if(i%2 == 0){
					// For even rows x = -(MX_Size/2) + j*0.975 + 0.2*row. With MX_Size 5, i 0 and
					// j 0, x = -2.5. The y value steps by 0.73 per row from -2, so row 0 is the
					// bottom of the board.
					Vector3 MakePosition = new Vector3(-(MX_Size/2)+j*XRange+XLineRange*row,i*YRange-2,0);		//위치 정의
					
					
					GameObject NewMake = Instantiate(TileCube,MakePosition,transform.rotation);		//타일 생성
					
					
					NewMake.transform.localScale = new Vector3(0.35f,0.35f,0.35f);								//타일 크기 설정
					// Tiles are moved to z -1. TempPos keeps this resting position so a tile can
					// return to it after an animation.
					NewMake.transform.position = new Vector3(NewMake.transform.position.x,NewMake.transform.position.y,-1);				//타일 z 위치 정의
	
					NewMake.transform.parent = myTransform;					//부모 오브젝트 정의
					
					// A hidden tile is still created and added to Tiles. Every index must exist,
					// or row*MX_Size+column would no longer point at the right tile.
					if(Invisible.Contains(MakeTile)){						//숨어 있는 타일 넘버가 일치 할 시
						NewMake.tag = "Invisible";							//숨어 있는 투명 타일로 태그 변경
						NewMake.active = false;								//타일 끄기
					}
					else{
							NewMake.GetComponent<Change>().TileNum = MakeTile;					//넘버 부여
							// Each row's sortingOrder is one lower than the row before it, since
							// orderLayer grows per row. Higher rows therefore draw behind lower
							// ones where sprites overlap.
							NewMake.GetComponent<SpriteRenderer>().sortingOrder = -orderLayer;	//소팅 순서 배정
							// ArrayToRotate must have an entry for every index up to
							// MX_Size*MY_Size-1 that is not hidden.
							NewMake.GetComponent<Change>().TileRotateName = ArrayToRotate[MakeTile]; //스테이지 파일에서 가져온 회전 타일로 배정
						}
					
					NewMake.GetComponent<Change>().TempPos = NewMake.transform.position;	//현재 Z 위치를 임시 저장
					Tiles.Add(NewMake);				//현재 만든 타일을 Tiles 리스트에 추가 - 나중에 수정하기 위해
				}
				else{
					// Odd rows start 0.6 further right than even rows. With MX_Size 5, i 1 and j
					// 0, x = 0.6 + 0 - 2.5 = -1.9, against -2.5 for row 0. Because of this
					// half-step, a tile's diagonal neighbours sit at different index offsets
					// depending on the parity of its row.
					Vector3 MakePosition = new Vector3(XLinetoChange+XLineRange*(row-1)+j*XRange-MX_Size/2,i*YRange-2,0);
					GameObject NewMake = Instantiate(TileCube,MakePosition,transform.rotation);
				
					NewMake.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
					NewMake.transform.position = new Vector3(NewMake.transform.position.x,NewMake.transform.position.y,-1);

					NewMake.transform.parent = myTransform;
					
					if(Invisible.Contains(MakeTile)){
						NewMake.tag = "Invisible";
						NewMake.active = false;
					}
					else{
						NewMake.GetComponent<SpriteRenderer>().sortingOrder = -orderLayer;
						NewMake.GetComponent<Change>().TileNum = MakeTile;
						NewMake.GetComponent<Change>().TileRotateName = ArrayToRotate[MakeTile];
						}
					
					NewMake.GetComponent<Change>().TempPos = NewMake.transform.position;
					Tiles.Add(NewMake);

				}
			}
			// orderLayer is never reset, so building a second board in the same object keeps
			// lowering the sort order.
			orderLayer++;
		}
}

//플레이어가 이동할 수 있게 색 칠해주기
void MoveCheck(int num){
	
		// Only neighbours whose TileName is "None" become candidates. The list is rebuilt from
		// scratch on every call, so earlier highlights are not kept here.
		MoveOnTiles.Clear();
		int _x = (int)MX_Size;				//가로 길이
		int _x2 = (int)MX_Size+1;			// 45도 위 타일 검색용
		int MY_MIN = (int)MY_Size-1;		//세로 길이
		
		// Mok is the row and Rest the column. An even Mok means an unshifted row. There the
		// upper-right neighbour is num+MX_Size and the upper-left is num+MX_Size-1. In a shifted
		// odd row they are num+MX_Size+1 and num+MX_Size. With MX_Size 5: from 12 (row 2) the
		// neighbours are 17 and 16; from 7 (row 1) they are 13 and 12.
		int Mok = (int)(num/MX_Size);		//모 (현재 검사할 타일인 num / 가로 길이)
		int Rest = (int)(num % MX_Size);	//나머지 (현재 검사할 타일인 num % 가로 길이)
		
		
		
		// The branch order matters. Corners are tested before whole edges because a corner also
		// meets the edge tests, and an edge tile would index past the board if it fell through to
		// the general case. The cases are bottom-left (0), bottom-right, top-left
		// (MX_Size*MY_MIN), top-right (last index), bottom row, top row, left column, right
		// column, then inner tiles.
		if(num == 0){
			if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
				MoveOnTiles.Add(Tiles[num+_x]);				//위 타일 검색
			
			if(Tiles[num+1].GetComponent<Change>().TileName == "None")
				MoveOnTiles.Add(Tiles[num+1]);				//오른쪽 타일 검색
			
		}
		
		else if(num == MX_Size-1){
			
			if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
				MoveOnTiles.Add(Tiles[num+_x]);				//위 타일 검색
			
			if(Tiles[num+_x-1].GetComponent<Change>().TileName == "None")
				MoveOnTiles.Add(Tiles[num+_x-1]);			//위 왼쪽 대각선 타일 검색
			
			if(Tiles[num-1].GetComponent<Change>().TileName == "None")
				MoveOnTiles.Add(Tiles[num-1]);				//왼쪽 타일 검색
		}
		
		else if(num == MX_Size*MY_MIN){
			// The top-left corner's neighbours depend on whether the top row is shifted. For an
			// odd top row the lower-right tile is num-MX_Size+1.
			if(Mok%2 == 0){
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			//아래 타일 검색
			}
			else{
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x+1]);		//아래 오른쪽 대각선 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			//아래 타일 검색
			}
		}
		
		
		
		else if(num == MX_Size*MY_Size-1){
			if(Mok%2 == 0){
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
				
				if(Tiles[num-_x-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일 검색
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
				
				}
			else{
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
			}
		}
		
		
		else if(num < MX_Size-1){
				if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일 검색
				
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
				
				if(Tiles[num+_x-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일 검색
			
		}
		
		
		else if(num> MX_Size*(MY_MIN)){
			if(Mok%2==0){
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
				
				if(Tiles[num-_x-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일 검색
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
				
			}
			else{
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
			}
			}
		
		
		
		else if(Rest == 0){
			if(Mok%2 == 0){
				if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일 검색
				
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
			}
			else{
				if(Tiles[num+_x2].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x2]);		//오른쪽 위 대각선 타일 검색
				
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
				
				if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일 검색
			}
		}
		
		
		else if(Rest == MX_Size-1){
			if(Mok%2 == 0){
				if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x]);			//위 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
				
				if(Tiles[num-_x-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일 검색
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
				
				if(Tiles[num+_x-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일 검색
			}
			else{
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
									
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
				
				if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x]);			//위 타일 검색
			}
		}
		
		
		else{
			if(Mok%2 == 0){
				if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
						MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일 검색
				
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색
				
				if(Tiles[num-_x-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일 검색
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
				
				if(Tiles[num+_x-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일 검색
			}
			else{
				if(Tiles[num+_x2].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x2]);		//오른쪽 위 대각선 타일 검색
				
				if(Tiles[num+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일 검색
				
				if(Tiles[num-_x+1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일 검색
				
				if(Tiles[num-_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일 검색	
				
				if(Tiles[num-1].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일 검색
				
				if(Tiles[num+_x].GetComponent<Change>().TileName == "None")
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일 검색
								
			}
		}
		
		// The candidates are copied out and MoveOnTiles is rebuilt from the copy. This drops
		// hidden tiles, the start tile and the enemy's tile from the highlight without removing
		// items from the list being looped over.
		List<GameObject> TempMoveOnTiles = new List<GameObject>();
		
		for(int i=0; i<MoveOnTiles.Count; i++)
			TempMoveOnTiles.Add(MoveOnTiles[i]);
		
		
		MoveOnTiles.Clear();
		for(int i=0;i<TempMoveOnTiles.Count;i++){
			// The enemy is compared by TileNum rather than list index. Hidden tiles never get a
			// TileNum assigned, so the tag test must stay first.
			if(TempMoveOnTiles[i].tag != "Invisible" && TempMoveOnTiles[i].tag != "Start" 
				&& EnomyManager.Instance.EnomySetNum != TempMoveOnTiles[i].GetComponent<Change>().TileNum)
				MoveOnTiles.Add(TempMoveOnTiles[i]);
		}
		for(int i=0; i<MoveOnTiles.Count;i++){
			MoveOnTiles[i].SendMessage("MoveOn");
		}
			TempMoveOnTiles.Clear();
		
		// When no neighbour survives the filters, the player is stuck. The UI gets DontMove and
		// the player plays its death sound.
		if(MoveOnTiles.Count == 0){
			GameUI.SendMessage("DontMove");
			Player.SendMessage("DieSound");
		}
	}

	//현재 타일 클릭했는 지
	public bool ClickCheck(int num)
	{
		// A click counts only if its tile number is among the highlighted tiles from the last
		// MoveCheck or ReviveToTile.
		for(int i=0; i<MoveOnTiles.Count;i++){
			if(MoveOnTiles[i].GetComponent<Change>().TileNum == num)
				return true;
		}
		
		return false;
	}
	
	//원형 회전
	void RotateCircle(int TileName){
			TempRotateTile.Clear();
			int _x = (int)MX_Size;				//가로 길이
			int _x2 = (int)MX_Size+1;			// 45도 위 타일 검색용
			int MY_MIN = (int)MY_Size-1;		//세로 길이
			
			
			int Mok = (int)(TileName/MX_Size);			//모 (현재 검사할 타일인 num / 가로 길이)
			int Rest = (int)(TileName % MX_Size);		//나머지 (현재 검사할 타일인 num % 가로 길이)
		
			// RotateWay lists the directions, by digit, that the circle rotation affects: 1
			// upper-right, 2 right, 3 lower-right, 4 lower-left, 5 left, 6 upper-left. "None"
			// means every neighbour that exists. Digits pointing off the board are ignored, which
			// is why an edge tile accepts several codes in one branch.
			string RotateWay = Tiles[TileName].GetComponent<Change>().TileRotateName;	//현재 타일의 회전방법 ex.(135)
			
			//왼쪽 맨 아래 타일 회전 (x = 0, y = 0)
			if(TileName == 0){
				// On the bottom-left tile, only directions 1 (+MX_Size) and 2 (+1) exist. Any code
				// containing 1 but not 2 maps to the upper tile, and any code with 2 but not 1
				// maps to the right tile.
				if(RotateWay == "_1" || RotateWay == "_13" || RotateWay == "_14" || RotateWay == "_15" || RotateWay == "_16" || RotateWay == "_135"){
					// A neighbour is gathered only when its TileTarget is "None". The final pass
					// below also removes hidden, goal, start and enemy tiles.
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
				}
				else if(RotateWay == "_2" || RotateWay == "_23" || RotateWay == "_24" || RotateWay == "_25"  || RotateWay == "_26" || RotateWay == "_246"){
					if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
				}
				
				else if(RotateWay == "_12"){
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		// 오른쪽 위 타일
					if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
				}
				else if(RotateWay == "None"){
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		// 오른쪽 위 타일
					if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
				}
			}
			
			//오른쪽 맨 아래 타일 회전 (x = MX_Size-1, y = 0)
			else if(TileName == MX_Size-1){
				if(RotateWay == "_1" || RotateWay == "_12" || RotateWay == "_13" || RotateWay == "_14" ){
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
				}
				else if(RotateWay == "_5" || RotateWay == "_25" || RotateWay == "_35" || RotateWay == "_45"  ){
					if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
				}
				else if(RotateWay == "_6" || RotateWay == "_26" || RotateWay == "_36"  || RotateWay == "_46" || RotateWay == "_246"){
					if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
				}
				else if(RotateWay == "_15"){
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		// 위 타일
					if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
				}
				else if(RotateWay == "_16"){
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
				}
				else if(RotateWay == "_56"){
					if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName-1]);		// 왼쪽 타일
					if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
				}
				else if(RotateWay == "_135"){
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
				}
				else if(RotateWay == "None"){
					if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
						TempRotateTile.Add(Tiles[TileName+_x-1]);	// 왼쪽 위 대각선 타일
				}		
			}
			
			//맨 x = 0, 위커짐 (x = 0, y = MY_MIN(세로 길이))
			else if(TileName == MX_Size*MY_MIN){
				// On the top-left corner the lower neighbours change with the row's parity. In an
				// even row, direction 3 is straight down (num-MX_Size). In an odd row, 3 is
				// num-MX_Size+1 and 4 is num-MX_Size.
				if(Mok%2 == 0){
					if(RotateWay == "_2" || RotateWay == "_12" || RotateWay == "_24" || RotateWay == "_25"  || RotateWay == "_26" || RotateWay == "_246"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" || RotateWay == "_13" ||  RotateWay == "_34" || RotateWay == "_35" || RotateWay == "_36" || RotateWay == "_135"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
				}
				else{
					
					if(RotateWay == "_2" || RotateWay == "_12" || RotateWay == "_25" || RotateWay == "_26" ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" || RotateWay == "_36" ||  RotateWay == "_135" || RotateWay == "_13" || RotateWay == "_35"  ){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_4" || RotateWay == "_14" ||  RotateWay == "_45" || RotateWay == "_46"  ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_24"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "None"){
						
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
				}
			}
			
			//가장 오른쪽 위 타일 회전 (x = MX_Size-1, y = (MY_Size-1))
			else if(TileName == MX_Size*MY_Size-1){
				if(Mok%2 == 0){
					if(RotateWay == "_3" || RotateWay == "_13" || RotateWay == "_23" || RotateWay == "_36" ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_4" || RotateWay == "_14"   || RotateWay == "_246" || RotateWay == "_24"  || RotateWay == "_46"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_5" ||  RotateWay == "_25" || RotateWay == "_56" || RotateWay == "_15" ){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_35"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
				}
				else{
					
					if(RotateWay == "_4" || RotateWay == "_14" || RotateWay == "_246" || RotateWay == "_24" || RotateWay == "_34" || RotateWay == "_46"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_5" || RotateWay == "_25" ||  RotateWay == "_135"  || RotateWay == "_15" || RotateWay == "_35" || RotateWay == "_56"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "None"){
						
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
				}
			}
			
			//제일 아래 줄 타일 회전 (x = 1~MX_Size-2, y = 0)
			else if(TileName < MX_Size-1){
					if(RotateWay == "_1" || RotateWay == "_14" || RotateWay == "_13" ){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
					}
					else if(RotateWay == "_2" || RotateWay == "_23"  || RotateWay == "_24" ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_5" || RotateWay == "_35"  || RotateWay == "_45" ){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일 
					}
					else if(RotateWay == "_6" || RotateWay == "_36" || RotateWay == "_46" ){
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_12"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_15"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_16"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_56"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_25"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_26"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일 
						
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					
			}
			
			//제일 위 줄 타일 회전 (x = 1~MX_Size-2, y = MY_Size-1)
			else if(TileName > MX_Size*(MY_MIN)){
				if(Mok%2 == 0){
					if(RotateWay == "_2" || RotateWay == "_12"  || RotateWay == "_26" ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" || RotateWay == "_36" ||  RotateWay == "_13" ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_4" || RotateWay == "_14" || RotateWay == "_46"  ){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//아래 왼쪽 대각선 타일
					}
					else if(RotateWay == "_5" || RotateWay == "_56" ||  RotateWay == "_15" ){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_24"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_25"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_35"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_24"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
				}
				else{
					if(RotateWay == "_2" || RotateWay == "_12"  || RotateWay == "_26" ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" || RotateWay == "_36" ||  RotateWay == "_13" ){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_4" || RotateWay == "_14" || RotateWay == "_46"  ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_5" || RotateWay == "_15" ||  RotateWay == "_56"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_24"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_25"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_35"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
				}
			}
			
			
			// 왼쪽 끝 타일
			else if(Rest == 0){
				// 홀수줄
				if(Mok%2 == 0){
					if(RotateWay == "_1" || RotateWay == "_14" || RotateWay == "_15" || RotateWay == "_16"  ){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
					}
					else if(RotateWay == "_2" || RotateWay == "_25" ||  RotateWay == "_246" || RotateWay == "_24" || RotateWay == "_26" ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" || RotateWay == "_34" || RotateWay == "_36" || RotateWay == "_35" ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_12"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_13"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
				}
				
				// 짝수 줄
				else{
					if(RotateWay == "_1" || RotateWay == "_15"  ){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);	//오른쪽 위 대각선 타일
					}
					else if(RotateWay == "_2" || RotateWay == "_25"  ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" || RotateWay == "_35"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_4" || RotateWay == "_45"  ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_6" ){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_12"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);	//오른쪽 위 대각선 타일
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_13"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_14"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_16"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_24"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_26"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_36"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_46"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);	//오른쪽 위 대각선 타일
						
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
				}
			}
			
			//오른쪽 끝 타일
			else if(Rest == MX_Size-1){
				//홀수 줄
				if(Mok%2 == 0){
					if(RotateWay == "_1" || RotateWay == "_12" ){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
					}
					else if(RotateWay == "_3" || RotateWay == "_23"  ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_4" || RotateWay == "_24"   ){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_5" ||  RotateWay == "_25"  ){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_6" || RotateWay == "_26"  ){
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_13"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_14"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_15"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_16"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_35"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_36"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_46"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_56"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일 
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일 
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일 
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일 
					}
				}
				//짝수 줄
				else{
					if(RotateWay == "_4" || RotateWay == "_14" || RotateWay == "_24" || RotateWay == "_34" ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_5" || RotateWay == "_15"  || RotateWay == "_25" || RotateWay == "_35" || RotateWay == "_135"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_6" || RotateWay == "_16" || RotateWay == "_26" || RotateWay == "_36" ){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_46"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_56"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						
					}
				}
			}
			
			// 그외 중간 타일
			else{
				//홀수줄
				if(Mok%2 == 0){
					// Inner even-row tile. The six directions are +MX_Size, +1, -MX_Size,
					// -MX_Size-1, -1 and +MX_Size-1. With MX_Size 5 and tile 12, these are 17, 13,
					// 7, 6, 11 and 16.
					if(RotateWay == "_1" ){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
					}
					else if(RotateWay == "_2" ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_4" ){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//아래 왼쪽 대각선 타일
					}
					else if(RotateWay == "_5"  ){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_6" ){
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_12"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//오른쪽 위 타일
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_13"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_14"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_15"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_16"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_24"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_25"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_26"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
					}
					else if(RotateWay == "_35"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_36"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_46"){
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_56"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일 
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
						
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일 
						
						if(Tiles[TileName-_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x-1]);	//왼쪽 아래 대각선 타일
						
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						
						if(Tiles[TileName+_x-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x-1]);	//왼쪽 위 대각선 타일
					}
				}
				
				// 그외 짝수 줄
				else{
					// Inner odd-row tile. The six directions are +MX_Size+1, +1, -MX_Size+1,
					// -MX_Size, -1 and +MX_Size. With MX_Size 5 and tile 7, these are 13, 8, 3, 2,
					// 6 and 12.
					if(RotateWay == "_1"  ){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);	//오른쪽 위 대각선 타일
					}
					else if(RotateWay == "_2" ){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_3" ){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_4" ){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_5"  ){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_6" ){
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_12"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);	//오른쪽 위 대각선 타일
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
					}
					else if(RotateWay == "_13"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_14"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_15"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_16"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);		//오른쪽 위 대각선 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_23"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
					}
					else if(RotateWay == "_24"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_25"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_26"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_34"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
					}
					else if(RotateWay == "_35"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_36"){
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_45"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_46"){
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_56"){
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "_135"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);	//오른쪽 위 대각선 타일
						
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
					}
					else if(RotateWay == "_246"){
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
					else if(RotateWay == "None"){
						if(Tiles[TileName+_x2].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x2]);	//오른쪽 위 대각선 타일
						
						if(Tiles[TileName+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+1]);		//오른쪽 타일
						
						if(Tiles[TileName-_x+1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x+1]);	//오른쪽 아래 대각선 타일
						
						if(Tiles[TileName-_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-_x]);		//아래 타일
						
						if(Tiles[TileName-1].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName-1]);		//왼쪽 타일
						
						if(Tiles[TileName+_x].GetComponent<Change>().TileTarget == "None")
							TempRotateTile.Add(Tiles[TileName+_x]);		//위 타일
					}
				}
			}
		
		// This rebuild pass keeps only tiles that may turn. Goal and Start tiles, hidden tiles and
		// the enemy's tile never rotate in a circle turn, even when their TileTarget is "None".
		List<GameObject> TempTiles = new List<GameObject>();
		
		for(int i=0; i<TempRotateTile.Count; i++)
			TempTiles.Add(TempRotateTile[i]);
		
		TempRotateTile.Clear();
		for(int i=0; i<TempTiles.Count; i++){
			if(TempTiles[i].tag != "Invisible" && TempTiles[i].tag != "Goal" && TempTiles[i].tag != "Start"
				&& EnomyManager.Instance.EnomySetNum!=TempTiles[i].GetComponent<Change>().TileNum)
				TempRotateTile.Add(TempTiles[i]);
		}
		TempTiles.Clear();
	}
		
	//같은 줄의 오른쪽 위 타일 회전 리스트
void RotateRightUp(int num){
			// Only this walker clears the temp lists itself. The other walkers append, so the
			// Rotate_XY pairs work only because RotateRightUp runs first in each pair or
			// RotateTileStart has already cleared the lists.
			ListClear();							//임시 리스트 비워주기
			
			int Mok = (int)(num/MX_Size);			//모 (현재 검사할 타일인 num / 가로 길이)
			int Rest = (int)(num % MX_Size);		//나머지 (현재 검사할 타일인 num % 가로 길이)
			int cross = 0;							//시작 교차 길 넘버
			
			// In an even row the first step up-right is +MX_Size, and after that the step
			// alternates between +MX_Size+1 and +MX_Size as the walk crosses shifted and unshifted
			// rows. With MX_Size 5 from tile 2: 7, 13, 18, 24.
			if(Mok%2 == 0){							//홀수 줄에서 시작일 때
				cross = num+(int)MX_Size;			//홀수 줄에서의 오른쪽 위 타일이 있을 교차길 시작 넘버
				int row = 1;						//짝수 줄 행 숫자 계산
				
				// If the first tile is not exactly one row above, the walk has wrapped past the
				// right edge, so nothing is collected.
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){						//모 숫자를 현재 타일 줄 숫자 계산으로 변환
					// The walk also ends at the first hidden, goal, start or enemy tile. Tiles
					// beyond such a tile are never part of the line.
					while(cross<Tiles.Count){										//회전할 타일이 총 타일 개수보다 적을 때까지
						if(Tiles[cross].tag == "Invisible") break;					//투명 타일에서 스톱
						if(Tiles[cross].tag == "Goal") break;						//골 타일에서 스톱
						if(Tiles[cross].tag == "Start") break;						//시작 타일에서 스톱
						if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;	//적군 중복 스톱
						TempRotateUpTile.Add(Tiles[cross]);							//회전할 타일에 타일 넣어주기
						
						int Mok_TEST = cross;										//현재 타일 모 계산용 임시 넘버 저장
						cross += (int)MX_Size + row;								//다음 줄 타일 넘버 계산
						if(row==1) row = 0;											//짝수 홀수 줄 호출 넘버 바꿔주기
						else if(row ==0) row = 1;
						int row_test = cross/(int)MX_Size-Mok_TEST/(int)MX_Size;	//현재 타일과 다음 타일과의 모 차이
						
					// A row jump other than 1 means the step ran off the side of the board and
					// wrapped, so the line ends there. With MX_Size 5, stepping +6 from 9 (row 1,
					// column 4) lands on 15 in row 3.
					if(Mathf.Abs(row_test) != 1) break;								//차이가 1이 아닐경우 스톱
					}
				}
			}
			else{
				// From an odd row the first step is +MX_Size+1. Here the toggle runs before the
				// add, so the following steps alternate +MX_Size, +MX_Size+1. From 7 with MX_Size
				// 5: 13, 18, 24.
				int temp_row = 1;
				cross = num+(int)MX_Size+temp_row;
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross<Tiles.Count){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;
						if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
					if(temp_row == 1) temp_row = 0;
					else if(temp_row ==0) temp_row = 1;
						TempRotateUpTile.Add(Tiles[cross]);
						
						int row_Mok_test = cross;
						cross += (int)MX_Size + temp_row;
						int row_test = cross/(int)MX_Size-row_Mok_test/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
		}
		
		//같은 줄의 오른쪽 타일 회전 리스트
		void RotateRight(int num){
			int Mok = (int)(num/MX_Size);		//모 (현재 검사할 타일인 num / 가로 길이)
			int Rest = (int)(num % MX_Size);	//mum타일의 인덱스
			int cross = 0;						//임시 검사 데이터
			
			if(Mok%2 == 0){						//홀수 줄에서 시작일 때	
				// cross tracks the column, not the index, so the walk stops at column MX_Size-1
				// and never wraps into the next row. Both parities step by +1 because a row is not
				// shifted within itself.
				cross = Rest;
				int Test_num = num+1;			//num 타일의 다음 타일의 넘버
				for(;cross<MX_Size-1; cross++){
					if(Tiles[Test_num].tag == "Invisible") break;
					if(Tiles[Test_num].tag == "Goal") break;
					if(Tiles[Test_num].tag == "Start") break;
					if(EnomyManager.Instance.EnomySetNum == Tiles[Test_num].GetComponent<Change>().TileNum) break;
					TempRotateLineTile.Add(Tiles[Test_num]);
					Test_num+=1;
				}
			}
			else{
				cross = Rest;
				int Test_num = num+1;
				for(;cross<MX_Size-1; cross++){
					if(Tiles[Test_num].tag == "Invisible") break;
					if(Tiles[Test_num].tag == "Goal") break;
					if(Tiles[Test_num].tag == "Start") break;
					if(EnomyManager.Instance.EnomySetNum == Tiles[Test_num].GetComponent<Change>().TileNum) break;
					
					TempRotateLineTile.Add(Tiles[Test_num]);
					Test_num+=1;
				}
			}
		}
		
		//같은 줄의 오른쪽 아래 타일 회전 리스트
		void RotateRightDown(int num){
			
			int Mok = (int)(num/MX_Size);
			int Rest = (int)(num % MX_Size);
			int cross = 0;
			int temp_row = 1;
			
			if(Mok%2 == 0){
				// Down-right from an even row starts straight below (-MX_Size), then alternates
				// -(MX_Size-1) and -MX_Size. From 12 with MX_Size 5: 7, 3.
				cross = num-(int)MX_Size;
				temp_row = 1;
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					// The walk goes down until it reaches index 0 or breaks on a blocked tile.
					while(cross>0){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;
						if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
						
						TempRotateDownTile.Add(Tiles[cross]);
						
						int row_Mok_test = cross;
						cross -=((int)MX_Size - temp_row);
						if(temp_row == 1) temp_row = 0;
						else if(temp_row ==0) temp_row = 1;
						int row_test = cross/(int)MX_Size-row_Mok_test/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
			else{
			temp_row = 1;
			// Down-right from an odd row starts at -(MX_Size-1). From 7 with MX_Size 5 that is 3,
			// then the step becomes -MX_Size.
			cross = num-((int)MX_Size-temp_row);
			if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
				while(cross>0){
					if(Tiles[cross].tag == "Invisible") break;
					if(Tiles[cross].tag == "Goal") break;
					if(Tiles[cross].tag == "Start") break;
					if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
					if(temp_row == 1) temp_row = 0;
					else if(temp_row ==0) temp_row = 1;
					
					TempRotateDownTile.Add(Tiles[cross]);
					
					int row_Mok_test = cross;
					cross -=((int)MX_Size - temp_row);
					
					int row_test = cross/(int)MX_Size-row_Mok_test/(int)MX_Size;
					if(Mathf.Abs(row_test) != 1) break;
				}
			}
			}
		}
		
		//같은 줄의 왼쪽 아래 타일 회전 리스트
		void RotateLeftDown(int num){
			
			int Mok = (int)(num/MX_Size);
			int Rest = (int)(num % MX_Size);
			int cross = 0;
			int temp_row = 1;
			
			
			if(Mok%2 == 0){
				temp_row = 1;
				// Down-left from an even row starts at -(MX_Size+1), then alternates -MX_Size and
				// -(MX_Size+1). From 12 with MX_Size 5: 6, 1.
				cross = num-((int)MX_Size+temp_row);
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross>=0){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;
						if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
						if(temp_row == 1) temp_row = 0;
						else if(temp_row ==0) temp_row = 1;
						
						TempRotateDownLTile.Add(Tiles[cross]);
						
						int row_Mok_test = cross;
						cross -=((int)MX_Size+temp_row);
						int row_test = cross/(int)MX_Size-row_Mok_test/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
			else{
			// Down-left from an odd row starts straight below (-MX_Size). From 17 with MX_Size 5:
			// 12, 6, 1.
			cross = num-(int)MX_Size;
			temp_row = 1;
			if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
			while(cross>=0){
					if(Tiles[cross].tag == "Invisible") break;
					if(Tiles[cross].tag == "Goal") break;
					if(Tiles[cross].tag == "Start") break;
					if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
					
					TempRotateDownLTile.Add(Tiles[cross]);
					
					int row_Mok_test = cross;
					cross -=((int)MX_Size+temp_row);
					if(temp_row == 1) temp_row = 0;
					else if(temp_row ==0) temp_row = 1;;
					
					int row_test = cross/(int)MX_Size-row_Mok_test/(int)MX_Size;
				if(Mathf.Abs(row_test) != 1) break;
				}
			}
			}
		}
		
		//같은 줄의 왼쪽 타일 회전 리스트
		void RotateLeft(int num){
			int Mok = (int)(num/MX_Size);
			int Rest = (int)(num % MX_Size);
			int cross = 0;
			if(Mok%2 == 0){
				// Walks left by column down to column 0. The index falls by 1 at each step, in the
				// same way for both row parities.
				cross = Rest;
				int Test_num = num-1;
				for(; cross>0; cross--){
					if(Tiles[Test_num].tag == "Invisible") break;
					if(Tiles[Test_num].tag == "Goal") break;
					if(Tiles[Test_num].tag == "Start") break;
					if(EnomyManager.Instance.EnomySetNum == Tiles[Test_num].GetComponent<Change>().TileNum) break;
					TempRotateLineLTile.Add(Tiles[Test_num]);
					Test_num-=1;
				}
			}
			else{
				cross = Rest;
				int Test_num = num-1;
				for(; cross>0; cross--){
					if(Tiles[Test_num].tag == "Invisible") break;
					if(Tiles[Test_num].tag == "Goal") break;
					if(Tiles[Test_num].tag == "Start") break;
					if(EnomyManager.Instance.EnomySetNum == Tiles[Test_num].GetComponent<Change>().TileNum) break;
					TempRotateLineLTile.Add(Tiles[Test_num]);
					Test_num-=1;
				}
			}
		}
		
		//같은 줄의 왼쪽 위 타일 회전 리스트
		void RotateLeftUp(int num){
			
			int Mok = (int)(num/MX_Size);
			int Rest = (int)(num % MX_Size);
			int cross = 0;
			
			if(Mok%2 == 0){
				int temp_row = 1;
				// Up-left from an even row starts at +MX_Size-1, then alternates +MX_Size and
				// +MX_Size-1. From 12 with MX_Size 5: 16, 21.
				cross = num+((int)MX_Size-temp_row);
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross<Tiles.Count){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;
						if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
						if(temp_row == 1) temp_row = 0;
						else if(temp_row ==0) temp_row = 1;
						
						TempRotateUpLTile.Add(Tiles[cross]);
						
						int row_Mok_test = cross;
						cross +=((int)MX_Size-temp_row);
						
						int row_test = cross/(int)MX_Size-row_Mok_test/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
			else{
				// Up-left from an odd row starts straight above (+MX_Size). From 7 with MX_Size 5:
				// 12, 16, 21.
				cross = num+(int)MX_Size;
				int row = 1;
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross<Tiles.Count){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;
						if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
						
						TempRotateUpLTile.Add(Tiles[cross]);
						
						int row_Mok_test = cross;
						cross +=((int)MX_Size-row);
						if(row == 1) row = 0;
						else if(row ==0) row = 1;
						
						int row_test = cross/(int)MX_Size-row_Mok_test/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
		}
		
		//오른 대각선 십자 회전
		void Rotate_12(int num){
			// Each Rotate_XY collects the two directions named by its digits into their own temp
			// lists. LongLinesRote then reads the same pair, so the digits here and the case
			// numbers there must match.
			RotateRightUp(num);
			RotateRight(num);
		}
		
		//우왼 대각선 십자 회전
		void Rotate_13(int num){
			RotateRightUp(num);
			RotateRightDown(num);
		}
		
		//왼 대각선 십자 회전
		void Rotate_14(int num){
			RotateRightUp(num);
			RotateLeftDown(num);
		}
		
		//우상 대각선 십자 회전
		void Rotate_15(int num){
			RotateRightUp(num);
			RotateLeft(num);
		}
		
		//좌상 대각선 십자 회전
		void Rotate_16(int num){
			RotateRightUp(num);
			RotateLeftUp(num);
		}
		
		//우우 대각선 십자 회전
		void Rotate_23(int num){
			RotateRight(num);
			RotateRightDown(num);
		}
		
		//우좌 대각선 십자 회전
		void Rotate_24(int num){
			RotateRight(num);
			RotateLeftDown(num);
		}
		
		//중심 레드 십자 회전
		void Rotate_25(int num){
			RotateRight(num);
			RotateLeft(num);
		}
		
		//우하 대각선 십자 회전
		void Rotate_26(int num){
			RotateRight(num);
			RotateLeftUp(num);
		}
		
		//우좌 대각선 십자 회전
		void Rotate_34(int num){
			RotateRightDown(num);
			RotateLeftDown(num);
		}
		
		//우중 대각선 십자 회전
		void Rotate_35(int num){
			RotateRightDown(num);
			RotateLeft(num);
		}
		
		//우상 대각선 십자 회전
		void Rotate_36(int num){
			RotateRightDown(num);
			RotateLeftUp(num);
		}
		
		//좌좌 대각선 십자 회전
		void Rotate_45(int num){
			RotateLeftDown(num);
			RotateLeft(num);
		}
		
		//좌상 대각선 십자 회전
		void Rotate_46(int num){
			RotateLeftDown(num);
			RotateLeftUp(num);
		}
		
		//중상 대각선 십자 회전
		void Rotate_56(int num){
			RotateLeft(num);
			RotateLeftUp(num);
		}
		
		//오른쪽 순차회전
		void RotateRightCycle(int num){
			int Mok = (int)(num/MX_Size);
			int Rest = (int)(num % MX_Size);
			int cross = 0;
			int right = 0;
			int down = 0;
			
			// The "_135" cycle gathers three lines from the player's tile. Up-right (1) goes into
			// TempRotateUpTile, left (5) into TempRotateLineTile, and down-right (3) into
			// TempRotateDownTile. CrossRightRote expects exactly this assignment.
			if(Mok%2 == 0){
				cross = num+(int)MX_Size;
				int row = 1;
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross<Tiles.Count){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;
						if(EnomyManager.Instance.EnomySetNum == Tiles[cross].GetComponent<Change>().TileNum) break;
						TempRotateUpTile.Add(Tiles[cross]);
						
						int Mok_TEST = cross;
						cross += (int)MX_Size + row;
						if(row==1) row = 0;
						else if(row ==0) row = 1;
						int row_test = cross/(int)MX_Size-Mok_TEST/(int)MX_Size;
						
						
					if(Mathf.Abs(row_test) != 1) break;
					}
				}
				
				// Despite the names, this walks left from num-1 down to column 0.
				right = Rest;
				int rightStart = num-1;
				for(; right>0; right--){
					if(Tiles[rightStart].tag == "Invisible") break;
					if(Tiles[rightStart].tag == "Goal") break;
					if(Tiles[rightStart].tag == "Start") break;
					if(EnomyManager.Instance.EnomySetNum == Tiles[rightStart].GetComponent<Change>().TileNum) break;
					TempRotateLineTile.Add(Tiles[rightStart]);
					rightStart-=1;
				}
				
				
				down = num-(int)MX_Size;
				row = 1;
				
				if(Mathf.Abs(Mok-(int)(down/MX_Size)) == 1){
					while(down>0){
						if(Tiles[down].tag == "Invisible") break;
						if(Tiles[down].tag == "Goal") break;
						if(Tiles[down].tag == "Start") break;
						if(EnomyManager.Instance.EnomySetNum == Tiles[down].GetComponent<Change>().TileNum) break;
						TempRotateDownTile.Add(Tiles[down]);
						
						int Mok_TEST = down;
						down -= (int)MX_Size - row;
						if(row==1) row = 0;
						else if(row ==0) row = 1;
						int row_test = down/(int)MX_Size-Mok_TEST/(int)MX_Size;
						
						
						
					if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
			else{
				int row = 1;
				cross = num+((int)MX_Size+row);
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross<Tiles.Count){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;						
						
						// In the odd-row branch the step toggle runs before the add, as in
						// RotateRightUp, so the steps from 7 with MX_Size 5 are 13, 18, 24.
						if(row == 1) row = 0;
						else if(row ==0) row = 1;
						
						TempRotateUpTile.Add(Tiles[cross]);
						int Mok_TEST = cross;
						cross += (int)MX_Size + row;
						int row_test = cross/(int)MX_Size-Mok_TEST/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
				
				right = Rest;
				int rightStart = num-1;
				for(; right>0; right--){
					if(Tiles[rightStart].tag == "Invisible") break;
					if(Tiles[rightStart].tag == "Goal") break;
					if(Tiles[rightStart].tag == "Start") break;
					
					TempRotateLineTile.Add(Tiles[rightStart]);
					rightStart-=1;
				}
					
					
					row = 1;
				// From an odd row the down-right line starts at -(MX_Size-1).
				down = num-((int)MX_Size-row);
				if(Mathf.Abs(Mok-(int)(down/MX_Size)) == 1){
					while(down>0){
						if(Tiles[down].tag == "Invisible") break;
						if(Tiles[down].tag == "Goal") break;
						if(Tiles[down].tag == "Start") break;
						
						
						if(row == 1) row = 0;
						else if(row ==0) row = 1;
					
						TempRotateDownTile.Add(Tiles[down]);
						int Mok_TEST = down;
						down -= (int)MX_Size - row;
						int row_test = down/(int)MX_Size-Mok_TEST/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
		}
		
		
		//왼쪽 순차회전
		void RotateLeftCycle(int num){
			int Mok = (int)(num/MX_Size);
			int Rest = (int)(num % MX_Size);
			int cross = 0;
			int right = 0;
			int down = 0;
			
			// The "_246" cycle mirrors the one above. Up-left (6) goes into TempRotateUpTile,
			// right (2) into TempRotateLineTile, and down-left (4) into TempRotateDownTile, for
			// CrossLeftRote.
			if(Mok%2 == 0){
				int row = 1;
				
				cross = num+((int)MX_Size-row);
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross<Tiles.Count){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;	
						if(row == 1) row = 0;
						else if(row ==0) row = 1;
						
						TempRotateUpTile.Add(Tiles[cross]);
						
						int Mok_TEST = cross;
						cross += (int)MX_Size - row;
						int row_test = cross/(int)MX_Size-Mok_TEST/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
				
				right = Rest;
				int rightStart = num+1;
				for(; right<MX_Size-1; right++){
					if(Tiles[rightStart].tag == "Invisible") break;
					if(Tiles[rightStart].tag == "Goal") break;
					if(Tiles[rightStart].tag == "Start") break;
					
					TempRotateLineTile.Add(Tiles[rightStart]);
					rightStart+=1;
				}
				
				row = 1;
				// From an even row the down-left line starts at -(MX_Size+1), then alternates
				// -MX_Size and -(MX_Size+1).
				down = num-((int)MX_Size+row);
				if(Mathf.Abs(Mok-(int)(down/MX_Size)) == 1){
					while(down>=0){
						if(Tiles[down].tag == "Invisible") break;
						if(Tiles[down].tag == "Goal") break;
						if(Tiles[down].tag == "Start") break;
						
						if(row == 1) row = 0;
						else if(row ==0) row = 1;
						
						TempRotateDownTile.Add(Tiles[down]);
						
						int Mok_TEST = down;
						down -= (int)MX_Size +row;
						int row_test = down/(int)MX_Size-Mok_TEST/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
			else{
				cross = num+(int)MX_Size;
				int row = 1;
				if(Mathf.Abs(Mok-(int)(cross/MX_Size)) == 1){
					while(cross<Tiles.Count){
						if(Tiles[cross].tag == "Invisible") break;
						if(Tiles[cross].tag == "Goal") break;
						if(Tiles[cross].tag == "Start") break;
						
						TempRotateUpTile.Add(Tiles[cross]);
						int Mok_TEST = cross;
						cross += (int)MX_Size - row;
						if(row==1) row = 0;
						else if(row ==0) row = 1;
						
						int row_test = cross/(int)MX_Size-Mok_TEST/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
				
				right = Rest;
				int rightStart = num+1;
				for(; right<MX_Size-1; right++){
					if(Tiles[rightStart].tag == "Invisible") break;
					if(Tiles[rightStart].tag == "Goal") break;
					if(Tiles[rightStart].tag == "Start") break;
					TempRotateLineTile.Add(Tiles[rightStart]);
					rightStart+=1;
				}
				
				
				// From an odd row the down-left line starts straight below.
				down = num-(int)MX_Size;
				row = 1;
				if(Mathf.Abs(Mok-(int)(down/MX_Size)) == 1){
					while(down>=0){
						if(Tiles[down].tag == "Invisible") break;
						if(Tiles[down].tag == "Goal") break;
						if(Tiles[down].tag == "Start") break;
						TempRotateDownTile.Add(Tiles[down]);
						int Mok_TEST = down;
						
						down -= (int)MX_Size + row;
						if(row == 1) row = 0;
						else if(row ==0) row = 1;
						
						int row_test = down/(int)MX_Size-Mok_TEST/(int)MX_Size;
						if(Mathf.Abs(row_test) != 1) break;
					}
				}
			}
		}
		
		
		IEnumerator WaitforClaer(){
			// This delay lets the clear sound start before the UI switches to the clear screen.
			yield return new WaitForSeconds(0.8f);
			GameUI.SendMessage("Clear");
		}
		
		//타일을 회전 시킬건지 정하고 타일 회전 시키는 함수
		void RotateTileStart(int PlayerNum){
			// The temp lists are cleared before collecting, so they hold only this move's tiles.
			// The coroutines started below read these same lists while they run, so the next
			// RotateTileStart must wait until the player receives MoveEnd.
			ListClear();		//타일 텀프 리스트 리셋용
			
			// Stepping on the goal ends the stage: music muted, clear sound played, Clear sent
			// after a delay, and the turn counter reset. No rotation happens.
			if(Tiles[PlayerNum].tag == "Goal"){	//현재 타일이 골 타일일 때
				Cams.SendMessage("BGSoundMute");
				Player.SendMessage("ClearSoundOn");
				StartCoroutine("WaitforClaer");	
				PlayerManager.Instance.PlayTurn = 0;
			}
			else if(Tiles[PlayerNum].GetComponent<Change>().TileState == "White"){	//현재 타일이 흰 색일 때 (원모양 빨강타일)
				RotateCircle(PlayerNum);
				Rotate();
			}
			else if(Tiles[PlayerNum].GetComponent<Change>().TileState == "Long"){	// 현재 타일이 레드 타일일 때
				string MoveRot = Tiles[PlayerNum].GetComponent<Change>().TileRotateName;
				
				// Each code first fills the temp lists and then starts the matching animation.
				// Reversing the order would start the animation on empty lists.
				if(MoveRot == "_246"){
					RotateLeftCycle(PlayerNum);
					RotateLefttCycle();
				}
				else if(MoveRot == "_135"){
					RotateRightCycle(PlayerNum);
					RotateRightCycle();
				}
				else if(MoveRot == "_1"){
					RotateRightUp(PlayerNum);
					RotateDirectCycle(1);
				}
				else if(MoveRot == "_2"){
					RotateRight(PlayerNum);
					RotateDirectCycle(2);
				}
				else if(MoveRot == "_3"){
					RotateRightDown(PlayerNum);
					RotateDirectCycle(3);
				}
				else if(MoveRot == "_4"){
					RotateLeftDown(PlayerNum);
					RotateDirectCycle(4);
				}
				else if(MoveRot == "_5"){
					RotateLeft(PlayerNum);
					RotateDirectCycle(5);
				}
				else if(MoveRot == "_6"){
					RotateLeftUp(PlayerNum);
					RotateDirectCycle(6);
				}
				else if(MoveRot == "_12"){
					Rotate_12(PlayerNum);
					RotateLinesCycle(12);
				}
				else if(MoveRot == "_13"){
					Rotate_13(PlayerNum);
					RotateLinesCycle(13);
				}
				else if(MoveRot == "_14"){
					Rotate_14(PlayerNum);
					RotateLinesCycle(14);
				}
				else if(MoveRot == "_15"){
					Rotate_15(PlayerNum);
					RotateLinesCycle(15);
				}
				else if(MoveRot == "_16"){
					Rotate_16(PlayerNum);
					RotateLinesCycle(16);
				}
				else if(MoveRot == "_23"){
					Rotate_23(PlayerNum);
					RotateLinesCycle(23);
				}
				else if(MoveRot == "_24"){
					Rotate_24(PlayerNum);
					RotateLinesCycle(24);
				}
				else if(MoveRot == "_25"){
					Rotate_25(PlayerNum);
					RotateLinesCycle(25);
				}
				else if(MoveRot == "_26"){
					Rotate_26(PlayerNum);
					RotateLinesCycle(26);
				}
				else if(MoveRot == "_34"){
					Rotate_34(PlayerNum);
					RotateLinesCycle(34);
				}
				else if(MoveRot == "_35"){
					Rotate_35(PlayerNum);
					RotateLinesCycle(35);
				}
				else if(MoveRot == "_36"){
					Rotate_36(PlayerNum);
					RotateLinesCycle(36);
				}
				else if(MoveRot == "_45"){
					Rotate_45(PlayerNum);
					RotateLinesCycle(45);
				}
				else if(MoveRot == "_46"){
					Rotate_46(PlayerNum);
					RotateLinesCycle(46);
				}
				else if(MoveRot == "_56"){
					Rotate_56(PlayerNum);
					RotateLinesCycle(56);
				}
			}
			
		}
		
		
//타일 회전 에니메이션 관련

//원형 회전 에니메이션 시작
void Rotate(){
	// Coroutines are started by name string. Renaming one of these IEnumerator methods stops the
	// animation without a compile error.
	StartCoroutine("SequentialRote");
}

//원형 블루 회전 에니메이션 시작
void RotateBlue(){
	// This starts the colour-cycle variant of the circle rotation.
	StartCoroutine("BlueRote");
}

//오른쪽 순차 에니메이션 시작
void RotateRightCycle(){
	StartCoroutine("CrossRightRote");
}

//왼쪽 순차 에니메이션 시작
void RotateLefttCycle(){
	StartCoroutine("CrossLeftRote");
}

//볼드 회전 - 우상, 좌, 우중, 좌하, 좌상, 우하
void RotateDirectCycle(int num){
	// num is a single direction digit from 1 to 6.
	StartCoroutine("LongDirectRote",num);
}

//볼드 회전 - 십자 가위 등
void RotateLinesCycle(int num){
	// num is a two-digit direction pair such as 12 or 46.
	StartCoroutine("LongLinesRote",num);
}
		
		//TileSet 파일에서 불어오는 정보
		TilesInfo SetStage(){
			// Every theme reuses the same twenty TilesInfo slots. Theme 2 subtracts 20 and theme 3
			// subtracts 40, so stage 23 reads Stage1_10.Stage3. These offsets must match the ones
			// in SetLevRotate_toScript.
			if(PlayerManager.Instance.TemaName == "Tema_1"){
				if(ThisStageNum <= 10){
					switch(ThisStageNum){
					case 1:
						return Stage1_10.Stage1;
					case 2:
						return Stage1_10.Stage2;
					case 3:
						return Stage1_10.Stage3;
					case 4:
						return Stage1_10.Stage4;
					case 5:
						return Stage1_10.Stage5;
					case 6:
						return Stage1_10.Stage6;
					case 7:
						return Stage1_10.Stage7;
					case 8:
						return Stage1_10.Stage8;
					case 9:
						return Stage1_10.Stage9;
					case 10:
						return Stage1_10.Stage10;
					}
				}
				else if(ThisStageNum >= 11 && ThisStageNum <= 20){
					switch(ThisStageNum){
					case 11:
						return Stage11_20.Stage1;
					case 12:
						return Stage11_20.Stage2;
					case 13:
						return Stage11_20.Stage3;
					case 14:
						return Stage11_20.Stage4;
					case 15:
						return Stage11_20.Stage5;
					case 16:
						return Stage11_20.Stage6;
					case 17:
						return Stage11_20.Stage7;
					case 18:
						return Stage11_20.Stage8;
					case 19:
						return Stage11_20.Stage9;
					case 20:
						return Stage11_20.Stage10;
					}
				}
			}
			else if(PlayerManager.Instance.TemaName == "Tema_2"){
				
				int ReadStage = ThisStageNum - 20;
				
				if(ReadStage <= 10){
					switch(ReadStage){
					case 1:
						return Stage1_10.Stage1;
					case 2:
						return Stage1_10.Stage2;
					case 3:
						return Stage1_10.Stage3;
					case 4:
						return Stage1_10.Stage4;
					case 5:
						return Stage1_10.Stage5;
					case 6:
						return Stage1_10.Stage6;
					case 7:
						return Stage1_10.Stage7;
					case 8:
						return Stage1_10.Stage8;
					case 9:
						return Stage1_10.Stage9;
					case 10:
						return Stage1_10.Stage10;
					}
				}
				else if(ReadStage >= 11 && ReadStage <= 20){
					switch(ReadStage){
					case 11:
						return Stage11_20.Stage1;
					case 12:
						return Stage11_20.Stage2;
					case 13:
						return Stage11_20.Stage3;
					case 14:
						return Stage11_20.Stage4;
					case 15:
						return Stage11_20.Stage5;
					case 16:
						return Stage11_20.Stage6;
					case 17:
						return Stage11_20.Stage7;
					case 18:
						return Stage11_20.Stage8;
					case 19:
						return Stage11_20.Stage9;
					case 20:
						return Stage11_20.Stage10;
					}
				}
			}
			else if(PlayerManager.Instance.TemaName == "Tema_3"){
				
				int ReadStage = ThisStageNum - 40;
				
				if(ReadStage <= 10){
					switch(ReadStage){
					case 1:
						return Stage1_10.Stage1;
					case 2:
						return Stage1_10.Stage2;
					case 3:
						return Stage1_10.Stage3;
					case 4:
						return Stage1_10.Stage4;
					case 5:
						return Stage1_10.Stage5;
					case 6:
						return Stage1_10.Stage6;
					case 7:
						return Stage1_10.Stage7;
					case 8:
						return Stage1_10.Stage8;
					case 9:
						return Stage1_10.Stage9;
					case 10:
						return Stage1_10.Stage10;
					}
				}
				else if(ReadStage >= 11 && ReadStage <= 20){
					switch(ReadStage){
					case 11:
						return Stage11_20.Stage1;
					case 12:
						return Stage11_20.Stage2;
					case 13:
						return Stage11_20.Stage3;
					case 14:
						return Stage11_20.Stage4;
					case 15:
						return Stage11_20.Stage5;
					case 16:
						return Stage11_20.Stage6;
					case 17:
						return Stage11_20.Stage7;
					case 18:
						return Stage11_20.Stage8;
					case 19:
						return Stage11_20.Stage9;
					case 20:
						return Stage11_20.Stage10;
					}
				}
			}
			// An unknown theme or an out-of-range stage falls back to the first stage's data
			// instead of failing.
			return Stage1_10.Stage1;
		}
		
		//플레이어가 이동한 곳을 제외한 나머지 장애물 타일 제거
		void MoveDown(){
			// Every tile highlighted in the last check gets MoveEnd, including the one the player
			// moved to.
			for(int i=0; i<MoveOnTiles.Count;i++){
			MoveOnTiles[i].SendMessage("MoveEnd");
		}
		}
		
		//코루틴
		
		//원형 회전 타일 리스트 순차 시계방향 회전
		IEnumerator BlueRote(){
			// Each tile steps once through the colour cycle White→Green→Yellow→Blue→White. States
			// outside these four are left unchanged, but the tile still takes up a 0.1s slot.
			int Cross = (int)MX_Size;
			int Line = 1;
			
			int SetPlayerNum = PlayerManager.Instance.PlayerSetNum;
			int Mok = SetPlayerNum/(int)MX_Size;
			
			for(int i=0; i<TempRotateTile.Count; i++){
				string state = TempRotateTile[i].GetComponent<Change>().TileState;
				if(state == "White")
					TempRotateTile[i].SendMessage("SetGreen");
				if(state == "Yellow")
					TempRotateTile[i].SendMessage("SetBlue");
				if(state == "Green")
					TempRotateTile[i].SendMessage("SetYellow");
				if(state == "Blue")
					TempRotateTile[i].SendMessage("SetWhite");
				
				yield return new WaitForSeconds(0.1f);
			}
			yield return new WaitForSeconds(0.1f);
			Player.SendMessage("MoveEnd");
		}
		
		
		//원형 회전 타일 리스트 순차 반시계방향 회전
		IEnumerator SequentialRote(){
			int Cross = (int)MX_Size;
			int Line = 1;
			
			// The axis is measured from PlayerSetNum, so that value must already be the tile
			// RotateCircle was built around.
			int SetPlayerNum = PlayerManager.Instance.PlayerSetNum;
			int Mok = SetPlayerNum/(int)MX_Size;
			
			// The tiles turn in the order RotateCircle added them, one every RotateTilesTime
			// (0.05s).
			for(int i=0; i<TempRotateTile.Count; i++){
				int Num = TempRotateTile[i].GetComponent<Change>().TileNum;
				
				// The message follows the axis of the neighbour relative to the player. Opposite
				// neighbours get the same one. With MX_Size 5 and the player on 12: 17 or 6 gets
				// RightCross, 13 or 11 gets Line, and 7 or 16 gets LeftCross.
				if(Mok%2 == 0){
					if(SetPlayerNum+Cross == Num || SetPlayerNum-(Cross+1) == Num)
						TempRotateTile[i].SendMessage("RightCross");
					else if(SetPlayerNum+Line == Num || SetPlayerNum-Line == Num)
						TempRotateTile[i].SendMessage("Line");
					else if(SetPlayerNum-Cross == Num || SetPlayerNum+(Cross-1) == Num)
						TempRotateTile[i].SendMessage("LeftCross");
				}
				else{
					// For an odd row the diagonal offsets shift by one. With the player on 7: 13
					// or 2 gets RightCross, 8 or 6 gets Line, and 3 or 12 gets LeftCross.
					if(SetPlayerNum+(Cross+1) == Num || SetPlayerNum-Cross == Num)
						TempRotateTile[i].SendMessage("RightCross");
					else if(SetPlayerNum+Line == Num || SetPlayerNum-Line == Num)
						TempRotateTile[i].SendMessage("Line");
					else if(SetPlayerNum-(Cross-1) == Num || SetPlayerNum+Cross == Num)
						TempRotateTile[i].SendMessage("LeftCross");
					
				}
				yield return new WaitForSeconds(RotateTilesTime);
			}
			yield return new WaitForSeconds(0.1f);
			Player.SendMessage("MoveEnd");
		}
		
		//오른쪽 롱 회전 타일 리스트 순차 반시계방향 회전
		IEnumerator CrossRightRote(){
			bool RightUp = false;
			bool Left = false;
			bool RightDown = false;
			
			int num = 0;
			// The three lines advance in step, one tile per line per 0.05s. The loop ends only
			// once every list is exhausted. With list sizes 3, 1 and 2 it runs 4 passes, about
			// 0.2s, plus the closing 0.1s.
			while(true){
				yield return new WaitForSeconds(RotateTilesTime);
				// The up line and the down line get opposite diagonal messages because they lie on
				// different axes. The left line gets Line.
				if(num<TempRotateUpTile.Count) TempRotateUpTile[num].SendMessage("RightCross");
				else RightUp = true;
				
				if(num<TempRotateLineTile.Count) TempRotateLineTile[num].SendMessage("Line");
				else Left = true;
				
				if(num<TempRotateDownTile.Count) TempRotateDownTile[num].SendMessage("LeftCross");
				else RightDown = true;
					
				num++;
					
				if(RightUp && Left && RightDown) break;
			}
			yield return new WaitForSeconds(0.1f);
			Player.SendMessage("MoveEnd");
		}
		
		//왼쪽 롱 회전 타일 리스트 순차 시계방향 회전
		IEnumerator CrossLeftRote(){
			bool LeftUp = false;
			bool Right = false;
			bool LeftDown = false;
			
			int num = 0;
			
			while(true){
				yield return new WaitForSeconds(RotateTilesTime);
				// These are mirrored from CrossRightRote: up-left is on the LeftCross axis and
				// down-left on the RightCross axis.
				if(num<TempRotateUpTile.Count) TempRotateUpTile[num].SendMessage("LeftCross");
				else LeftUp = true;
				
				if(num<TempRotateLineTile.Count) TempRotateLineTile[num].SendMessage("Line");
				else Right = true;
				
				if(num<TempRotateDownTile.Count) TempRotateDownTile[num].SendMessage("RightCross");
				else LeftDown = true;
				
				num++;
					
				if(LeftUp && Right && LeftDown) break;
			}
			yield return new WaitForSeconds(0.1f);
			Player.SendMessage("MoveEnd");
		}
		
		
		//직선 롱 회전 타일 리스트 순차 회전
		IEnumerator LongDirectRote(int Name){
			List<GameObject> Temp = new List<GameObject>();
			
			string RotateName = null;
			
			// Directions on the same axis share a message: 1 and 4 get RightCross, 2 and 5 get
			// Line, 3 and 6 get LeftCross. Any other Name leaves Temp empty, so only MoveEnd is
			// sent.
			switch(Name){
			case 1:
				Temp = TempRotateUpTile;
				RotateName = "RightCross";
				break;
			case 2:
				Temp = TempRotateLineTile;
				RotateName = "Line";
				break;
			case 3:
				Temp = TempRotateDownTile;
				RotateName = "LeftCross";
				break;
			case 4:
				Temp = TempRotateDownLTile;
				RotateName = "RightCross";
				break;
			case 5:
				Temp = TempRotateLineLTile;
				RotateName = "Line";
				break;
			case 6:
				Temp = TempRotateUpLTile;
				RotateName = "LeftCross";
				break;
			}
			bool End = false;
			
				for(int num = 0; num<Temp.Count;num++){
					// In stage 3, the first turns slow each tile to 0.8s unless the player has
					// skipped the tutorial.
					if(PlayerManager.Instance.Stage == 3){
					if(Player.GetComponent<Player>().ToturialSkip)
					{
						yield return new WaitForSeconds(RotateTilesTime);
						Temp[num].SendMessage(RotateName);
					}
					else if(PlayerManager.Instance.PlayTurn<=1){
						yield return new WaitForSeconds(0.8f);
						Temp[num].SendMessage(RotateName);
					}
					else{
						yield return new WaitForSeconds(RotateTilesTime);
						Temp[num].SendMessage(RotateName);
					}
				}
					else{
						yield return new WaitForSeconds(RotateTilesTime);
						Temp[num].SendMessage(RotateName);
					}
				}
				// In stage 3 the final pause is 0.6s unless that stage's tutorial was skipped.
				// Elsewhere it is 0.1s, as in the other animations.
				if(PlayerManager.Instance.Stage == 3){
					if(PlayerManager.Instance.Stage3ToturialSkip){
						yield return new WaitForSeconds(0.1f);
						Player.SendMessage("MoveEnd");
					}
					else{		
						yield return new WaitForSeconds(0.6f);
						Player.SendMessage("MoveEnd");
					}
				}
				else{
					yield return new WaitForSeconds(0.1f);
					Player.SendMessage("MoveEnd");
				}
			
		
		}
		
		//십자 롱 회전 타일 리스트 순차 회전
		IEnumerator LongLinesRote(int Name){
			List<GameObject> Temp = new List<GameObject>();
			List<GameObject> Temp2 = new List<GameObject>();
			
			string RotateName = null;
			// Both lines receive the single message picked from the first digit of Name. The
			// second list must be the direction named by the second digit.
			switch(Name){
			case 12:
					Temp = TempRotateUpTile;
					Temp2 = TempRotateLineTile;
					RotateName = "RightCross";
					break;
			case 13:
					Temp = TempRotateUpTile;
					Temp2 = TempRotateDownTile;
					RotateName = "RightCross";
					break;
			case 14:
					Temp = TempRotateUpTile;
					Temp2 = TempRotateDownLTile;
					RotateName = "RightCross";
					break;
			case 15:
					Temp = TempRotateUpTile;
					Temp2 = TempRotateLineLTile;
					RotateName = "RightCross";
					break;
			case 16:
					Temp = TempRotateUpTile;
					Temp2 = TempRotateUpLTile;
					RotateName = "RightCross";
					break;
			case 23:
					Temp = TempRotateLineTile;
					Temp2 = TempRotateDownTile;
					RotateName = "Line";
					break;
			case 24:
					Temp = TempRotateLineTile;
					Temp2 = TempRotateDownLTile;
					RotateName = "Line";
					break;
			case 25:
					Temp = TempRotateLineTile;
					Temp2 = TempRotateLineLTile;
					RotateName = "Line";
					break;
			case 26:
					Temp = TempRotateLineTile;
					Temp2 = TempRotateUpLTile;
					RotateName = "Line";
					break;
			case 34:
					Temp = TempRotateDownTile;
					Temp2 = TempRotateDownLTile;
					RotateName = "LeftCross";
					break;
			case 35:
					Temp = TempRotateDownTile;
					Temp2 = TempRotateLineLTile;
					RotateName = "LeftCross";
					break;
			case 36:
					Temp = TempRotateDownTile;
					Temp2 = TempRotateUpLTile;
					RotateName = "LeftCross";
					break;
			case 45:
					Temp = TempRotateDownLTile;
					Temp2 = TempRotateLineLTile;
					RotateName = "RightCross";
					break;
			case 46:
					Temp = TempRotateDownLTile;
					Temp2 = TempRotateUpLTile;
					RotateName = "LeftCross";
					break;
			case 56:
					Temp = TempRotateLineLTile;
					Temp2 = TempRotateUpLTile;
					RotateName = "LeftCross";
					break;
			}
			
				bool Line1 = false;
				bool Line2 = false;
				
				int num = 0;
				
				while(true){
					yield return new WaitForSeconds(RotateTilesTime);
					if(num<Temp.Count) Temp[num].SendMessage(RotateName);
					else Line1 = true;
					
					if(num<Temp2.Count) Temp2[num].SendMessage(RotateName);
					else Line2 = true;
					
					num++;
					
					// The loop runs until both lines are exhausted, so the longer line sets the
					// duration.
					if(Line1 && Line2) break;
				}
				yield return new WaitForSeconds(0.1f);
				Player.SendMessage("MoveEnd");
			
		}
		
		//아이템 해제 -> 장애물 타일을 원래 상태로
		void ItemToReverceTile(int num){
			// This list now becomes the set of tiles released by the item, and later clicks are
			// checked against it.
			MoveOnTiles.Clear();
			int _x = (int)MX_Size;				//가로 길이
			int _x2 = (int)MX_Size+1;			// 45도 위 타일 검색용
			int MY_MIN = (int)MY_Size-1;		//세로 길이
			
			int Mok = (int)(num/MX_Size);		//모 (현재 검사할 타일인 num / 가로 길이)
			int Rest = (int)(num % MX_Size);	//나머지 (현재 검사할 타일인 num % 가로 길이)
			
			
			// This uses the same neighbour table as MoveCheck but without the TileName filter, so
			// tiles that are not "None" are included too.
			if(num == 0){
				
				MoveOnTiles.Add(Tiles[num+_x]);				//위 타일
				
				MoveOnTiles.Add(Tiles[num+1]);				//오른쪽 타일
			}
			
			else if(num == MX_Size-1){
				MoveOnTiles.Add(Tiles[num+_x]);				//위 타일
				MoveOnTiles.Add(Tiles[num+_x-1]);			//위 왼쪽 대각선 타일
				MoveOnTiles.Add(Tiles[num-1]);				//왼쪽 타일
			}
			
			else if(num == MX_Size*MY_MIN){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			//아래 타일
				}
				else{
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//아래 오른쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			//아래 타일
				}
			}
			
			
			
			else if(num == MX_Size*MY_Size-1){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					
				}
				else{
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
				}
			}
			
			
			else if(num < MX_Size-1){
				MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
				MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
				MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
				MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일
				
			}
			
			
			else if(num> MX_Size*(MY_MIN)){
				if(Mok%2==0){
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					
				}
				else{
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
				}
			}
			
			
			
			else if(Rest == 0){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					
				}
				else{
					MoveOnTiles.Add(Tiles[num+_x2]);		//오른쪽 위 대각선 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
				}
			}
			
			
			else if(Rest == MX_Size-1){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+_x]);			//위 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일
				}
				else{
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x]);			//위 타일
				}
			}
			
			
			else{
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일
				}
				else{
					MoveOnTiles.Add(Tiles[num+_x2]);		//오른쪽 위 대각선 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일	
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
								
				}
			}
			
			
			List<GameObject> TempMoveOnTiles = new List<GameObject>();
			
			for(int i=0; i<MoveOnTiles.Count; i++)
				TempMoveOnTiles.Add(MoveOnTiles[i]);
			
			
			MoveOnTiles.Clear();
			for(int i=0;i<TempMoveOnTiles.Count;i++){
				// Unlike MoveCheck, this also excludes the goal.
				if(TempMoveOnTiles[i].tag != "Invisible" && TempMoveOnTiles[i].tag != "Start"
					&& TempMoveOnTiles[i].tag != "Goal" && EnomyManager.Instance.EnomySetNum != TempMoveOnTiles[i].GetComponent<Change>().TileNum)
					MoveOnTiles.Add(TempMoveOnTiles[i]);
			}
			// Only "None" tiles get MoveEnd before MoveOn. Every tile that survived the filter is
			// highlighted again.
			for(int i=0; i<MoveOnTiles.Count;i++){
				if(MoveOnTiles[i].GetComponent<Change>().TileName == "None")
					MoveOnTiles[i].SendMessage("MoveEnd");
				MoveOnTiles[i].SendMessage("MoveOn");
			}
			TempMoveOnTiles.Clear();
		}
		
		//아이템 사용시 원 회전
		void RotateItem(int Tilenum){
			// The tile turn is a coroutine so the player stays not-ready until it finishes.
			StartCoroutine("ItemToRotate",Tilenum);
		}
		
		//아이템 사용시 원 빨간 타일 회전
		IEnumerator ItemToRotate(int Tilenum){
			int Cross = (int)MX_Size;
			int Line = 1;
			
			int SetPlayerNum = PlayerManager.Instance.PlayerSetNum;
			int Mok = SetPlayerNum/(int)MX_Size;
			int Num = Tilenum;
			
			// The highlights from the last move check are cleared before the chosen tile turns.
			for(int i=0; i<MoveOnTiles.Count;i++){
				MoveOnTiles[i].SendMessage("MoveEnd");
			}
			
			// The axis is chosen with the same offsets as in SequentialRote, measured from
			// PlayerSetNum. If Tilenum is not a direct neighbour, no message is sent.
			if(Mok%2 == 0){
				if(SetPlayerNum+Cross == Num || SetPlayerNum-(Cross+1) == Num)
					Tiles[Num].SendMessage("RightCross");
				else if(SetPlayerNum+Line == Num || SetPlayerNum-Line == Num)
					Tiles[Num].SendMessage("Line");
				else if(SetPlayerNum-Cross == Num || SetPlayerNum+(Cross-1) == Num)
					Tiles[Num].SendMessage("LeftCross");
			}
			else{
				if(SetPlayerNum+(Cross+1) == Num || SetPlayerNum-Cross == Num)
					Tiles[Num].SendMessage("RightCross");
				else if(SetPlayerNum+Line == Num || SetPlayerNum-Line == Num)
					Tiles[Num].SendMessage("Line");
				else if(SetPlayerNum-(Cross-1) == Num || SetPlayerNum+Cross == Num)
					Tiles[Num].SendMessage("LeftCross");
			}
			// The player accepts input again only after the 0.7s turn has finished.
			yield return new WaitForSeconds(0.7f);
			Player.GetComponent<Player>().Ready = true;
		}
		
		//아이템 사용 시 백 사이즈 타일 회전
		void TilesBack(){
			// This runs over every tile, not just neighbours.
			for(int i=0; i<Tiles.Count; i++){
				// Only untagged tiles are restored. Hidden, start and goal tiles keep their tags
				// and are skipped.
				if(Tiles[i].tag == "Untagged"){
					Tiles[i].SendMessage("ReviveToItem");
					Tiles[i].SendMessage("SetBackAlpha");
				}
			}
		}
		
		//아이템 사용 시 이동 가능한 타일 색칠
		void ReviveToTile(int num){
			// This uses the same neighbour table as ItemToReverceTile.
			MoveOnTiles.Clear();
			int _x = (int)MX_Size;				//가로 길이
			int _x2 = (int)MX_Size+1;			// 45도 위 타일 검색용
			int MY_MIN = (int)MY_Size-1;		//세로 길이
			
			int Mok = (int)(num/MX_Size);		//모 (현재 검사할 타일인 num / 가로 길이)
			int Rest = (int)(num % MX_Size);	//나머지 (현재 검사할 타일인 num % 가로 길이)
			
			
			if(num == 0){
				
				MoveOnTiles.Add(Tiles[num+_x]);				//위 타일
				
				MoveOnTiles.Add(Tiles[num+1]);				//오른쪽 타일
			}
			
			else if(num == MX_Size-1){
				MoveOnTiles.Add(Tiles[num+_x]);				//위 타일
				MoveOnTiles.Add(Tiles[num+_x-1]);			//위 왼쪽 대각선 타일
				MoveOnTiles.Add(Tiles[num-1]);				//왼쪽 타일
			}
			
			else if(num == MX_Size*MY_MIN){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			//아래 타일
				}
				else{
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//아래 오른쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			//아래 타일
				}
			}
			
			
			
			else if(num == MX_Size*MY_Size-1){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					
				}
				else{
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
				}
			}
			
			
			else if(num < MX_Size-1){
				MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
				MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
				MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
				MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일
				
			}
			
			
			else if(num> MX_Size*(MY_MIN)){
				if(Mok%2==0){
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					
				}
				else{
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
				}
			}
			
			
			
			else if(Rest == 0){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					
				}
				else{
					MoveOnTiles.Add(Tiles[num+_x2]);		//오른쪽 위 대각선 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
				}
			}
			
			
			else if(Rest == MX_Size-1){
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+_x]);			//위 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일
				}
				else{
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x]);			//위 타일
				}
			}
			
			
			else{
				if(Mok%2 == 0){
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일
					MoveOnTiles.Add(Tiles[num-_x-1]);		//아래 왼쪽 대각선 타일
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x-1]);		//왼쪽 위 대각선 타일
				}
				else{
					MoveOnTiles.Add(Tiles[num+_x2]);		//오른쪽 위 대각선 타일
					MoveOnTiles.Add(Tiles[num+1]);			//오른쪽 타일
					MoveOnTiles.Add(Tiles[num-_x+1]);		//오른쪽 아래 대각선 타일
					MoveOnTiles.Add(Tiles[num-_x]);			// 아래 타일	
					MoveOnTiles.Add(Tiles[num-1]);			//왼쪽 타일
					MoveOnTiles.Add(Tiles[num+_x]);			// 위 타일
								
				}
			}
			
			
			List<GameObject> TempMoveOnTiles = new List<GameObject>();
			
			for(int i=0; i<MoveOnTiles.Count; i++)
				TempMoveOnTiles.Add(MoveOnTiles[i]);
			
			
			MoveOnTiles.Clear();
			for(int i=0;i<TempMoveOnTiles.Count;i++){
				if(TempMoveOnTiles[i].tag != "Invisible" && TempMoveOnTiles[i].tag != "Start"
					&& TempMoveOnTiles[i].tag != "Goal" && EnomyManager.Instance.EnomySetNum != TempMoveOnTiles[i].GetComponent<Change>().TileNum)
					MoveOnTiles.Add(TempMoveOnTiles[i]);
			}
			// Each highlighted tile is first reset with MoveEnd and then made opaque before it is
			// marked movable.
			for(int i=0; i<MoveOnTiles.Count;i++){
				MoveOnTiles[i].SendMessage("MoveEnd");
				MoveOnTiles[i].SendMessage("SetNoneAlpha");
				MoveOnTiles[i].SendMessage("MoveOn");
			}
			TempMoveOnTiles.Clear();
		}
		
		//아이템 무브 마지막 타일 원래 색상으로 변경
		void TilesChageToReviveEnd(int num){
			// Every untagged tile ends its revive state. Only the tile num is then returned to
			// full opacity.
			for(int i=0; i<Tiles.Count; i++){
				if(Tiles[i].tag == "Untagged"){
					Tiles[i].SendMessage("ReviveEnd");
				}
			}
			// num must be a valid index into Tiles.
			Tiles[num].SendMessage("SetNoneAlpha");
		}
}
