/*
 * A Unity UI map editor: it builds a grid of cell prefabs, lets the user mark paths, loop points,
 * targets, icons and arrows with clicks, hovering and held number keys, and saves the result as
 * JSON under Application.dataPath + folder or loads it back. Each cell keeps its state in strings.
 * The cell's Text holds "x,y,index,available,paths", with one '|' entry per path, and its icon and
 * arrow children hold their own '|' lists. Export reads those strings, reduces each path to its
 * end and turn points and serializes them with LitJson; reading rebuilds the grid, expands the
 * points again and writes them back into the cells. curPathIndex, curPath and _loopDic are shared
 * by the drawing, refresh, export and load code, so OnClickCreateTableBtn must build the grid
 * before anything can be edited. A separate button gathers the numbered JSON files into one Lua
 * table file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class ExportConfigTool : MonoBehaviour
{
    /// <summary>
    /// Parent of every cell instance; InitCell places each cell at a local position inside it.
    /// </summary>
    [SerializeField] private Transform TableImg;
    /// <summary>
    /// Gap added to the 18-unit cell size between neighbouring cells; with the default 1, each cell
    /// sits 19 units from the one before it.
    /// </summary>
    [SerializeField] private int Spaces = 1;

    /// <summary>
    /// Grid count parsed from XTxt; the outer loop of CreateTables runs X times, and InitCellsIndex
    /// uses it as the stride of the cell number.
    /// </summary>
    private int X;
    //每行个数
    [SerializeField] private Text XTxt;

    /// <summary>
    /// Parsed from YTxt; the inner loop of CreateTables runs Y times, moving right along posX.
    /// </summary>
    private int Y; //每列个数

    [SerializeField] private Text YTxt;

    [SerializeField] private Transform PopWin;

    [SerializeField] private Transform DropDownBox;
    [SerializeField] private Transform CloseBtn;
    [SerializeField] private Transform YesBtn;


    [SerializeField] private Transform SamplePathBtn;
    [SerializeField] private Text ConsoleTips;
    [SerializeField] private Transform exitBtn;
    [SerializeField] private Transform LevelPanel;
    [SerializeField] private Transform OutputBtn;
    [SerializeField] private Transform ReadBtn;
    [SerializeField] private Transform clearPathBtn;
    [SerializeField] private Transform tBgDrop;
    [SerializeField] private Dropdown dBgDrop;
    [SerializeField] private Image bgImage;
    [SerializeField] private Button toLuaBtn;
    [SerializeField] private GameObject fazhen;
    [SerializeField] private Text MapPathText;
    private Dropdown dropDown;

    private string DiskLocation = "C";

    /// <summary>
    /// Lists the saved map JSON files by file name, extension included; OnClickReadBtn reads the
    /// selected one.
    /// </summary>
    [SerializeField] private Dropdown openDropdown;

    [SerializeField] private Transform pathNum;
    private readonly List<Transform> characterList = new List<Transform>();
    private List<List<GameObject>> allPath = new List<List<GameObject>>(); 
    /// <summary>
    /// The cells marked on the selected path. Its Count + 1 is the step number the next hovered
    /// cell gets, so it is rebuilt whenever the selected path changes.
    /// </summary>
    private List<GameObject> curPath = new List<GameObject>();

    /// <summary>
    /// Save folder for map JSON, relative to Application.dataPath; Save, ReadFile, the json
    /// dropdown and the Lua export all use it.
    /// </summary>
    private string folder = "/MapJson/";
    /// <summary>
    /// Background folder under Resources, listed by InitBgDropDown; OnBgImageChange loads from the
    /// same place through Resources.Load.
    /// </summary>
    private string bgPath = "/Resources/UI/Texture/Battle2DMap/";
    /// <summary>
    /// Every grid cell in creation order, x before y; the refresh, export and load passes all go
    /// through this list.
    /// </summary>
    private List<Transform> cells = new List<Transform>();
    /// <summary>
    /// The hp marker; export saves its local position as HpX and HpY, and loading moves it back.
    /// </summary>
    private DragEvent dragHp;
    private Transform curSelectedPathBtn;
    /// <summary>
    /// Zero-based index of the selected path; it picks which '|' entry of the path, icon and arrow
    /// strings is read and written.
    /// </summary>
    private int curPathIndex;
    private List<Transform> pathBtns = new List<Transform>();

    /// <summary>
    /// Numbered level files for the Lua export, keyed by the number in the file name.
    /// </summary>
    private Dictionary<int, string> fileNameContentDic = new Dictionary<int, string>();
    /// <summary>
    /// Number of paths. Each per-path string holds this many '|' entries, so a new count needs a
    /// rebuilt table.
    /// </summary>
    private int pathNums = 1;

    /// <summary>
    /// 存储传送点
    /// </summary>
    private Dictionary<int, SetPoint> _loopDic=new Dictionary<int, SetPoint>();
    /// <summary>
    /// The seven arrow icons icon1 to icon7 that InitUI finds, keyed 1 to 7; path i uses key i + 1
    /// for its arrow position and direction.
    /// </summary>
    private Dictionary<int,Transform>_arrowDic=new Dictionary<int, Transform>();
    /// <summary>
    /// Starting local positions of the arrow icons, used by ResetArrow.
    /// </summary>
    private Dictionary<int, Vector3> _arrowDefaultPos=new Dictionary<int, Vector3>();
    /// <summary>
    /// Background name without extension; OnBgImageChange sets it and export saves it as BgName.
    /// </summary>
    private string curBgName = string.Empty;
    /// <summary>
    /// Target folder of the Lua export, relative to Application.dataPath.
    /// </summary>
    private string luaPath = "/luaScripts/config/data/";

    private void Start()
    {
        InitUI();
    }

    private void InitUI()
    {
        // Shows the default save folder, which the code resolves against Application.dataPath.
        Text text= MapPathText.GetComponent<Text>();
        text.text = "默认路径:Asset" + folder;
        
        
        // Each button is wired to its handler here; InitUI runs only from Start, so each listener
        // is added once.
        var button = CloseBtn.GetComponent<Button>();
        button.onClick.AddListener(delegate { ClosePopWin(); });

        dropDown = DropDownBox.GetComponent<Dropdown>();

        var yesBtn = YesBtn.GetComponent<Button>();
        yesBtn.onClick.AddListener(delegate { OnClickCreateTableBtn(); });

        var outputBtn = OutputBtn.GetComponent<Button>();
        outputBtn.onClick.AddListener(delegate { OnClickOutputBtn(); });

        var readBtn = ReadBtn.GetComponent<Button>();
        readBtn.onClick.AddListener(delegate { OnClickReadBtn(); });

        var closeBtn = exitBtn.GetComponent<Button>();
        closeBtn.onClick.AddListener(delegate { OnClickExitBtn(); });

        var clearbtn = clearPathBtn.GetComponent<Button>();
        clearbtn.onClick.AddListener(delegate { OnClickClearPathBtn(); });
        
        toLuaBtn.onClick.AddListener(OnClickToLuaBtn);
        
        dBgDrop.onValueChanged.AddListener(OnBgImageChange);

        // Both dropdowns are filled before use; InitBgDropDown also applies the first background
        // at once.
        InitDropDown();
        InitBgDropDown();
        dragHp = transform.Find("Image/bg/hpDrag").gameObject.GetComponent<DragEvent>();
        // When a drag of the hp marker ends, OnHpDragEnd makes it visible again.
        dragHp.onEndDrag = OnHpDragEnd;
        
        var arrow = this.gameObject.transform.Find("Image/Arrow");
        // Exactly seven icons are looked up. A missing one makes Find return null, and reading its
        // localPosition on the next line then throws, so the scene needs icon1 to icon7.
        for (int i = 0; i < 7; i++)
        {
            var ar = arrow.Find("icon" + (i+1));
            _arrowDic.Add(i+1,ar);
            _arrowDefaultPos.Add(i+1,ar.localPosition);
        }
    }

    /// <summary>
    /// Moves every arrow icon back to where InitUI found it. The rotation is left as it is.
    /// </summary>
    private void ResetArrow()
    {
        for (int i = 0; i < 7; i++)
        {
            _arrowDic[i + 1].localPosition = _arrowDefaultPos[i + 1];
        }
    }
    
    /// <summary>
    /// Drag-end handler for the hp marker and for fazhen: it makes the dragged object fully opaque
    /// and active again. The tar argument is not read.
    /// </summary>
    private void OnHpDragEnd(GameObject go,GameObject tar)
    {
        go.GetComponent<CanvasGroup>().alpha = 1;
        go.gameObject.SetActive(true);
    }
    /// <summary>
    /// Collects every .json file in the folder whose name is an integer, such as "12.json", keyed
    /// by that number, subfolders included. A repeated number makes Dictionary.Add throw.
    /// </summary>
    private void OnClickToLuaBtn()
    {
        // Cleared first, so a second export does not meet the keys added by the last one.
        fileNameContentDic.Clear();
        var filePath = Application.dataPath + folder;
       
        if (Directory.Exists(filePath))
        {
            var directory = new DirectoryInfo(filePath);
            var files = directory.GetFiles("*", SearchOption.AllDirectories);

            for (var i = 0; i < files.Length; i++)
            {
                var level = 0;
                var fileName = files[i].Name.Replace(".json", string.Empty);
                // Only files with the exact extension .json whose remaining name parses as an
                // integer are taken: "12.json" gives key 12, and "level1.json" is skipped.
                if (files[i].Extension.Equals(".json") && int.TryParse(fileName, out level))
                {
                    var fileContent = File.ReadAllText(files[i].FullName, System.Text.Encoding.UTF8);
                    fileNameContentDic.Add(level, fileContent);
                }
            }
        }
        // The pairs are sorted by key before ConvertToLuaTable goes through the dictionary.
        fileNameContentDic = fileNameContentDic.OrderBy(o => o.Key).ToDictionary(p => p.Key, o => o.Value);

        ConvertToLuaTable();
    }

    private void ConvertToLuaTable()
    {
        var stringWriter = new StringWriter();
        stringWriter.WriteLine("local M = {}");

        foreach (var pair in fileNameContentDic)
        {
            var key = pair.Key.ToString();
            // Backslashes must be doubled before quotes are escaped. In the other order, the
            // backslash added before each quote would be doubled too, and the quote would end the
            // Lua string. Example: a"b\c becomes a\"b\\c.
            var encodeString = pair.Value.Replace("\\","\\\\");//把\转义一下
            encodeString = encodeString.Replace("\"", "\\\"");
            // Each level becomes one line such as M[3] = { key = 3, content = "...", }, with the
            // JSON text held as a Lua string.
            string s = "M[" + key + "] = { key = " + key + ", content = \"" + encodeString + "\", }";
            stringWriter.WriteLine(s);
        }

        // Running the Lua file assigns the table to LuaConfigMgr.BattleMapInfoConfig.
        stringWriter.WriteLine("LuaConfigMgr.BattleMapInfoConfig = M");

        var luaRowData = stringWriter.ToString();

        stringWriter.Flush();
        stringWriter.Close();

        var hotFilePath = "BattleMapInfoConfig.lua";
        // Writes to Application.dataPath + luaPath and replaces any earlier
        // BattleMapInfoConfig.lua. The folder must already exist, or the StreamWriter constructor
        // throws.
        var streamWriter = new StreamWriter(Application.dataPath + luaPath + hotFilePath);
        streamWriter.Write(luaRowData);
        streamWriter.Close();
        streamWriter.Dispose();
        ConsoleTips.text = "Lua输出成功" + DateTime.Now.ToString("t");
    }
    
    /// <summary>
    /// The extension is stripped because Resources.Load takes a path relative to a Resources
    /// folder, without extension. bgPath names the same folder under Assets/Resources. The bare
    /// name also goes into curBgName, which export saves.
    /// </summary>
    private void OnBgImageChange(int value)
    {
        string bgName = dBgDrop.options[value].text;
        bgName = bgName.Replace(".jpg", string.Empty); //jpg
        bgName = bgName.Replace(".png", string.Empty); //png

        curBgName = bgName;
        Sprite spr = Resources.Load("UI/Texture/Battle2DMap/" + bgName, typeof(Sprite)) as Sprite;
        bgImage.sprite = spr;
    }
    
    /// <summary>
    /// Option 0 is applied at once, so curBgName holds a name before any export. This needs at
    /// least one image in the folder.
    /// </summary>
    private void InitBgDropDown()
    {
        DoInit(Application.dataPath + bgPath, dBgDrop, ".jpg");
        OnBgImageChange(0);
    }
    
    private void InitDropDown()
    {
        DoInit(Application.dataPath + folder, openDropdown, ".json");
    }

    /// <summary>
    /// A .jpg list also takes .png files, jpgs first and then pngs, so option indexes follow that
    /// order.
    /// </summary>
    private void DoInit(string path, Dropdown drop, string ext)
    {
        Dropdown.OptionData temData;
        List<FileInfo> allFile;
        if (ext == ".jpg")
        {
            allFile = GetAllFile(path, ext);
            List<FileInfo> pngs = GetAllFile(path, ".png");
            allFile.AddRange(pngs);
        }
        else
        {
            allFile = GetAllFile(path, ext); //".json"
        }
        // Old options are removed, so a later call, for example after Save, lists the folder again
        // instead of adding duplicates.
        drop.options.Clear();
        allFile.ForEach(f =>
               {
                   temData = new Dropdown.OptionData();
                   temData.text = f.Name;
                   drop.options.Add(temData);
               }
           );
        // Changing options in code does not change the shown caption, so Label is set to the
        // option at the current value. This needs at least one option.
        Text txt = drop.transform.Find("Label").GetComponent<Text>();
        txt.text = drop.options[drop.value].text;
    }

    /// <summary>
    /// 获取当前dropdown的名字
    /// </summary>
    private void GetCurDropdownName()
    {
        var curname = openDropdown.options[openDropdown.value].text;
    }

    /// <summary>
    /// Lists only the folder itself, not its subfolders, and compares the extension exactly, so
    /// "a.JPG" is not taken for ".jpg".
    /// </summary>
    private List<FileInfo> GetAllFile(string path, string extension)
    {
        DirectoryInfo direction = new DirectoryInfo(path);
        FileInfo[] files = direction.GetFiles();
        List<FileInfo> lstFile = new List<FileInfo>();
        foreach (FileInfo file in files)
        {
            if (file.Extension.Equals(extension))
            {
                if (!lstFile.Contains(file))
                {
                    lstFile.Add(file);
                }
            }
        }
        return lstFile;
    }

    /// <summary>
    /// 清除该映射的所有路径
    /// </summary>
    private void OnClickClearPathBtn()
    {
        //遍历该路径，重置路径信息
        curPath.ForEach(u =>
        {
            u.transform.Find("index").gameObject.SetActive(false);
            u.transform.Find("tip").gameObject.SetActive(false);
            WriteSinglePathCell(u.gameObject, 0, curPathIndex, true);
        });
        curPath.Clear();
    }

    private void OnClickExitBtn()
    {
        Application.Quit();
    }


    /// <summary>
    /// Nothing is written while the level name is empty. Otherwise the cell texts are updated, the
    /// grid is turned into JSON, and the result is saved as the level name plus .json.
    /// </summary>
    private void OnClickOutputBtn()
    {
        InputField input = LevelPanel.Find("LevelInput").GetComponent<InputField>();
        var levelName = input.text;

        var diskInput=LevelPanel.Find("Disk").GetComponent<InputField>();
        
        var disk = diskInput.text;
        if (levelName != string.Empty)
        {
            DiskLocation = disk;
            UpdateTextData();
            var _result = TransToJsonFormat();
            Save(levelName, _result);
        }
    }

    /// <summary>
    /// Sets the fourth field to "true" for each cell whose available mark is shown. Cells without
    /// the mark keep whatever that field held.
    /// </summary>
    private void UpdateTextData()
    {
        cells.ForEach(u =>
        {
            var avaliable = u.Find("avaliable");
            var textinfo = GetCellStrArray(u.transform);
            if (avaliable.gameObject.activeSelf)
            {
                textinfo[3] = "true";
                SetCellText(u, textinfo);
            }
        });
    }

    /// <summary>
    /// Joins exactly the first five fields with commas; any later field is left out.
    /// </summary>
    private void SetCellText(Transform t, string[] fields)
    {
        Text txt = t.Find("Text").GetComponent<Text>();

        txt.text = fields[0] + "," + fields[1] + "," + fields[2] + "," + fields[3] + "," + fields[4];
    }

    /// <summary>
    /// The selected option is the file name with its .json extension, since DoInit lists file names
    /// as they are.
    /// </summary>
    private void OnClickReadBtn()
    {
        var diskInput = LevelPanel.Find("Disk").GetComponent<InputField>();
        var disk = diskInput.text;
        DiskLocation = disk;


        ReadFile(openDropdown.options[openDropdown.value].text);
    }

    /// <summary>
    /// Path buttons stack downward from SamplePathBtn, 85 units apart. With pathNums 3 they sit 85,
    /// 170 and 255 below it, labelled 路径1 to 路径3. The first button is then selected, which sets
    /// curPathIndex to 0 and redraws the grid.
    /// </summary>
    private void InitNumPathBtn()
    {
        ClearPathList();
        if (pathNums > 0)
        {
            var pos = SamplePathBtn.transform.localPosition;

            var length = 85;
            for (var i = 0; i < pathNums; i++)
            {
                pos -= new Vector3(0, length);
                InitPathBtnCell(pos, "路径" + (i + 1));
            }

            OnClickPathBtnCell(pathBtns[0].gameObject);
        }
    }

    /// <summary>
    /// Path, arrow and loop state is cleared before the inputs are checked, so a rejected size
    /// still leaves it reset. A path count that does not parse becomes 0 and stops here. Old cells
    /// are hidden and new ones built only when X and Y are both above 0, and path buttons are made
    /// only after that.
    /// </summary>
    private void OnClickCreateTableBtn()
    {
        curPath.Clear();
        ResetArrow();
        _loopDic.Clear();
        //读取数据，且路径大于0
        int.TryParse(pathNum.GetComponent<InputField>().text, out pathNums);
        if (pathNums <= 0) return;

        if (int.TryParse(XTxt.text, out X) && int.TryParse(YTxt.text, out Y))
        {
            if (X > 0 && Y > 0)
            {
                ClearTables();
                CreateTables();
            }
            else
            {
                return;
            }
        }
        else
        {
            return;
        }

        InitNumPathBtn();
    }

    /// <summary>
    /// 选择特定的path
    /// </summary>
    /// <param name="go"></param>
    private void OnClickPathBtnCell(GameObject go)
    {
        ResetSelectedStatus();
        curSelectedPathBtn = go.transform;
        curSelectedPathBtn.Find("Selected").gameObject.SetActive(true);
        var label = curSelectedPathBtn.Find("Text").GetComponent<Text>().text;
        var lastChar = label.ToCharArray()[label.Length - 1];
        var index = 0;
        int.TryParse(lastChar.ToString(), out index);
        //修改当前的path索引
        curPathIndex = index - 1;
        //根据索引修改地图
        RefreshTablePathShow();
    }

    /// <summary>
    /// Old buttons are deactivated, not destroyed, and removed from pathBtns, so only the new
    /// buttons are tracked.
    /// </summary>
    private void ClearPathList()
    {
        for (var i = pathBtns.Count - 1; i >= 0; i--)
        {
            pathBtns[i].gameObject.SetActive(false);
        }

        pathBtns.Clear();
    }

    /// <summary>
    /// Old cells are deactivated, not destroyed, and removed from cells, so later passes see only
    /// the new grid.
    /// </summary>
    private void ClearTables()
    {
        for (var i = cells.Count - 1; i >= 0; i--)
        {
            cells[i].gameObject.SetActive(false);
        }

        cells.Clear();
    }

    private void ClosePopWin()
    {
        PopWin.gameObject.SetActive(false);
    }

    /// <summary>
    ///     创建X*Y的表格
    /// </summary>
    public void CreateTables()
    {
        int posX = 0;
        int posY = 0;
        for (var x = 0; x < X; x++)
        {
            posX = 0;
            posY -= 18 + Spaces;
            for (var y = 0; y < Y; y++)
            {
                posX += 18 + Spaces;
                var cellInst = InitCell(x, y, posX, posY);
                cells.Add(cellInst);
            }
        }

        InitCellsIndex();
    }

    /// <summary>
    /// Replaces the creation-order index with x + 1 + y * X, counting along x first, starting at 1.
    /// With X 3, cell (1,2) gets 1 + 1 + 6 = 8.
    /// </summary>
    private void InitCellsIndex()
    {
        foreach (var t in cells)
        {
            Text tx = t.transform.Find("Text").GetComponent<Text>();
            var fields = tx.text.Split(',');
            int x;
            int.TryParse(fields[0], out x);
            int y;
            int.TryParse(fields[1], out y);
            fields[2] = (x + 1 + y * X).ToString();
            tx.text = fields[0] + "," + fields[1] + "," + fields[2] + "," + fields[3] + "," + fields[4];
        }
    }

    /// <summary>
    ///     是否为当前路径上的cell
    /// </summary>
    /// <param name="t"></param>
    private bool IsPathCell(Transform t, out int indexNum)
    {
        indexNum = 0;
        var textinfo = GetCellStrArray(t);
        var allpaths = textinfo[4].Split('|');
        if (allpaths[curPathIndex].Contains("-"))
        {
            //该索引包含了index
            var step = allpaths[curPathIndex].Split('-')[1];
            int.TryParse(step, out indexNum);
            return true;
        }

        return false;
    }

    /// <summary>
    ///     刷新表格的路径显示
    /// </summary>
    private void RefreshTablePathShow()
    {
        ClearPathOnUI();

        cells.ForEach(u =>
        {
            var index = 0;
            u.transform.Find("loopstart").gameObject.SetActive(false);
            if (IsPathCell(u, out index))
            {
                var ind = u.transform.Find("index");
                ind.gameObject.SetActive(true);
                var indText = ind.GetComponent<Text>();
                indText.text = index.ToString();

                u.transform.Find("tip").gameObject.SetActive(true);
                curPath.Add(u.gameObject);
            }

            // A loop point with -1 coordinates means none. A match compares the stored numbers, as
            // text, with the cell's x and y fields.
            if (_loopDic.ContainsKey(curPathIndex)&&_loopDic[curPathIndex].X>=0&&_loopDic[curPathIndex].Y>=0)
            {
                var textinfo = GetCellStrArray(u.transform);
                if (_loopDic[curPathIndex].X.ToString().Equals(textinfo[0])
                    && _loopDic[curPathIndex].Y.ToString().Equals(textinfo[1]))
                {
                    u.transform.Find("loopstart").gameObject.SetActive(true);
                }
            }

            if (IsIcon(u, curPathIndex))
            {
                u.transform.Find("icon").gameObject.SetActive(true);
            }

            var value = string.Empty;
            // Codes 1 to 4 turn the arrow to 0, 90, 180 and 270 degrees; these are the codes
            // WriteSingleArrowData stores.
            if (IsArrow(u, out value, curPathIndex))
            {
                if (value != string.Empty)
                {
                    var arrowTrans = u.transform.Find("arrow");
                    arrowTrans.gameObject.SetActive(true);
                    if (value == "1")
                    {
                        arrowTrans.localEulerAngles =
                            new Vector3(arrowTrans.localEulerAngles.x, arrowTrans.localEulerAngles.y, 0);
                    }
                    else if (value == "2")
                    {
                        arrowTrans.localEulerAngles =
                            new Vector3(arrowTrans.localEulerAngles.x, arrowTrans.localEulerAngles.y, 90);
                    }
                    else if (value == "3")
                    {
                        arrowTrans.localEulerAngles =
                            new Vector3(arrowTrans.localEulerAngles.x, arrowTrans.localEulerAngles.y, 180);
                    }
                    else if (value == "4")
                    {
                        arrowTrans.localEulerAngles =
                            new Vector3(arrowTrans.localEulerAngles.x, arrowTrans.localEulerAngles.y, 270);
                    }
                }
            }
        });
    }

    /// <summary>
    /// Entry "8" means no arrow on this path and returns false with an empty value. Any other entry
    /// returns true if it holds a digit from 1 to 4. curpath must be within the stored entries.
    /// </summary>
    private bool IsArrow(Transform t, out string value, int curpath)
    {
        var text = t.Find("arrow").Find("Text").GetComponent<Text>();
        if (text.text != string.Empty)
        {
            var strs = text.text.Split('|');
            value = strs[curpath];
            if (value == "8")
            {
                value = string.Empty;
                return false;
            }

            return strs[curpath].Contains("1") || strs[curpath].Contains("2") || strs[curpath].Contains("3") ||
                   strs[curpath].Contains("4");
        }

        value = string.Empty;
        return false;
    }
    
    /// <summary>
    /// Only an entry that is exactly "true" counts; an empty text means no icon on any path.
    /// </summary>
    private bool IsIcon(Transform t, int curPath)
    {
        var icon = t.Find("icon").Find("Text").GetComponent<Text>();
        if (icon.text != string.Empty)
        {
            var strs = icon.text.Split('|');
            return strs[curPath] == "true";
        }
        return false;
    }

    /// <summary>
    /// Hides the icons and arrows of every cell. Index and tip are hidden only where the index was
    /// showing.
    /// </summary>
    private void ClearPathOnUI()
    {
        curPath.Clear();
        cells.ForEach(u =>
        {
            var index = u.transform.Find("index");
            var icon = u.transform.Find("icon");
            var arrow = u.transform.Find("arrow");
            icon.gameObject.SetActive(false);
            arrow.gameObject.SetActive(false);
            if (index.gameObject.activeSelf)
            {
                index.gameObject.SetActive(false);
                u.transform.Find("tip").gameObject.SetActive(false);
            }
        });
    }


    /// <summary>
    /// Splits the cell's Text on commas into x, y, cell number, available flag and the '|' path
    /// list.
    /// </summary>
    private string[] GetCellStrArray(Transform t)
    {
        var text = t.Find("Text").GetComponent<Text>();
        return text.text.Split(',');
    }

    private void ResetSelectedStatus()
    {
        foreach (var t in pathBtns)
        {
            t.Find("Selected").gameObject.SetActive(false);
        }
    }

    /// <summary>
    ///     生成路径Btn
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="name"></param>
    private void InitPathBtnCell(Vector3 pos, string name)
    {
        var cell = Resources.Load("MapEditor/PathBtn") as GameObject;
        var cellInst = Instantiate(cell);
        cellInst.gameObject.transform.SetParent(SamplePathBtn.transform.parent);
        cellInst.transform.localScale = Vector3.one;
        cellInst.transform.localPosition = pos;
        cellInst.transform.localEulerAngles = new Vector3(0, 0, -90);
        cellInst.transform.Find("Text").GetComponent<Text>().text = name;

        var btn = cellInst.transform.GetComponent<Button>();
        btn.onClick.AddListener(delegate { OnClickPathBtnCell(btn.gameObject); });

        pathBtns.Add(cellInst.gameObject.transform);
    }


    /// <summary>
    ///     生成cell
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="posX"></param>
    /// <param name="posY"></param>
    private Transform InitCell(int x, int y, int posX, int posY)
    {
        var cell = Resources.Load("MapEditor/Cell") as GameObject;
        var cellInst = Instantiate(cell);
        cellInst.gameObject.transform.SetParent(TableImg.transform);
        var text = cellInst.transform.Find("Text");
        var tx = text.GetComponent<Text>();
        var pathtext = string.Empty;
        var index = cells.Count;
        for (var i = 0; i < pathNums; i++)
        {
            pathtext += i != pathNums - 1 ? (i + 1).ToString() + "|" : (i + 1).ToString();
        }

        tx.text = x + "," + y + "," + index + ",false," + pathtext;
        cellInst.transform.localPosition = new Vector3(posX, posY);
        cellInst.transform.localEulerAngles = new Vector3(0, 0, -90);

        var btn = cellInst.GetComponent<Button>();
        btn.onClick.AddListener(delegate { ClickCell(cellInst.gameObject); });
        // Hovering goes to OnEnterEvent, which draws or erases path steps while key 3 or 4 is
        // held.
        var eventLister = UIEventListener.Get(cellInst);
        eventLister.onHover = OnEnterEvent;
        return cellInst.transform;
    }


    /// <summary>
    ///     写入单个cell的路径
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="index"></param>
    private void WriteSinglePathCell(GameObject obj, int index, int pathIndex, bool isRemove = false)
    {
        var text = obj.transform.Find("Text").GetComponent<Text>();

        var textinfo = GetCellStrArray(obj.transform);
        var path = textinfo[4];
        var paths = path.Split('|');
        paths[pathIndex] = isRemove ? (pathIndex + 1).ToString() : (pathIndex + 1) + "-" + index;

        var joinedPaths = string.Empty;
        for (int i = 0; i < paths.Length; i++)
        {
            joinedPaths += i != paths.Length - 1 ? paths[i] + "|" : paths[i];
        }

        textinfo[4] = joinedPaths;

        var cellText = string.Empty;
        for (var i = 0; i < textinfo.Length; i++)
        {
            cellText += i != textinfo.Length - 1 ? textinfo[i] + "," : textinfo[i];
        }

        text.text = cellText;
    }


    /// <summary>
    ///     绘制路径
    /// </summary>
    /// <param name="obj"></param>
    private void OnEnterEvent(GameObject obj)
    {
        if ((Input.GetKey(KeyCode.Alpha3)))
        {
            var tip = obj.transform.Find("tip");
            var index = obj.transform.Find("index");
            if (!index.gameObject.activeSelf)
            {
                tip.gameObject.SetActive(true);
                index.gameObject.SetActive(true);
                index.GetComponent<Text>().text = (curPath.Count + 1).ToString();
                WriteSinglePathCell(obj, curPath.Count + 1, curPathIndex);
                if (!curPath.Contains(obj))
                {
                    curPath.Add(obj);
                }
            }
        }

        if (Input.GetKey(KeyCode.Alpha4))
        {
            var tip = obj.transform.Find("tip");
            var index = obj.transform.Find("index");
            tip.gameObject.SetActive(false);
            index.gameObject.SetActive(false);

            WriteSinglePathCell(obj, 0, curPathIndex, true);
            if (curPath.Contains(obj))
            {
                curPath.Remove(obj);
            }
        }
    }


    //单独更改单个icondata
    private void WriteSingleIconData(Transform t, bool isactive, int pathindex)
    {
        var text = t.Find("Text").GetComponent<Text>();
        var iconText = string.Empty;
        if (text.text == string.Empty)
        {
            for (int i = 0; i < pathNums; i++)
            {
                if (i == pathindex)
                {
                    if (i == (pathNums - 1))
                    {
                        iconText += "true";
                    }
                    else
                    {
                        iconText += "true|";
                    }
                }
                else
                {
                    if (i == (pathNums - 1))
                    {
                        iconText += "false";
                    }
                    else
                    {
                        iconText += "false|";
                    }
                }
            }
        }
        else
        {
            var strArray = text.text.Split('|');
            strArray[pathindex] = isactive ? "true" : "false";
            for (int i = 0; i < strArray.Length; i++)
            {
                iconText += i != strArray.Length - 1 ? strArray[i] + "|" : strArray[i];
            }
        }
        text.text = iconText;
    }
    
    //单独更改单个arrowdata
    private void WriteSingleArrowData(Transform t, int ang, bool isactive, int pathindex)
    {
        var text = t.Find("Text").GetComponent<Text>();
        //1   0
        //2  90
        //3  180
        //4  270

        var arrowText = string.Empty;
        if (text.text == string.Empty)
        {
            for (int i = 0; i < pathNums; i++)
            {
                if (i == pathindex)
                {
                    if (ang == 0) arrowText += "1";
                    else if (ang == 90) arrowText += "2";
                    else if (ang == 180) arrowText += "3";
                    else if (ang == 270) arrowText += "4";

                    if (i != pathNums - 1)
                    {
                        arrowText += "|";
                    }
                }
                else
                {
                    if (i == (pathNums - 1))
                    {
                        arrowText += "8";
                    }
                    else
                    {
                        arrowText += "8|";
                    }
                }
            }
        }
        else
        {
            var strArray = text.text.Split('|');
            int code = 0;
            if (ang == 0) code = 1;
            else if (ang == 90) code = 2;
            else if (ang == 180) code = 3;
            else if(ang==270) code = 4;
            
            strArray[pathindex] = isactive ? code.ToString() : "8";
            for (int i = 0; i < strArray.Length; i++)
            {
                arrowText += i != strArray.Length - 1 ? strArray[i] + "|" : strArray[i];
            }
        }

        text.text = arrowText;
    }
    /// <summary>
    /// A plain click on a cell marked on the selected path toggles its loop start and stores its x
    /// and y in _loopDic, or -1 when it is switched off. On an unmarked cell it toggles the
    /// available mark and clears the path's loop point. With a key held, 1 or 2 toggles a target
    /// and the area around it, 5 toggles the icon and 6 turns the arrow.
    /// </summary>
    private void ClickCell(GameObject cell)
    {
        if (!(Input.GetKey(KeyCode.Alpha1) || Input.GetKey(KeyCode.Alpha2) ||
              Input.GetKey(KeyCode.Alpha5) || Input.GetKey(KeyCode.Alpha6)))
        {
            //左键点击
            var index = cell.transform.Find("index");
            var avaliable = cell.transform.Find("avaliable");
            var loopstart = cell.transform.Find("loopstart");
            if (index.gameObject.activeSelf) //激活指定的传送道具位置
            {
                loopstart.gameObject.SetActive(!loopstart.gameObject.activeSelf);
                if (loopstart.gameObject.activeSelf)
                {
                    var target=GetLocation(cell);
                    
                    //使用设置的坐标
                    if (_loopDic.ContainsKey(curPathIndex))
                    {
                        _loopDic[curPathIndex].X = (int) target.x;
                        _loopDic[curPathIndex].Y = (int) target.y;
                    }
                    else
                    {
                        SetPoint sp = new SetPoint();
                        sp.X = (int) target.x;
                        sp.Y = (int) target.y;
                        _loopDic[curPathIndex] = sp;
                    }
                }
                else
                {
                    if (_loopDic.ContainsKey(curPathIndex))
                    {
                        _loopDic[curPathIndex].X = -1;
                        _loopDic[curPathIndex].Y = -1;
                    }
                    else
                    {
                        SetPoint sp = new SetPoint();
                        sp.X = -1;
                        sp.Y = -1;
                        _loopDic[curPathIndex] = sp;
                    }
                }
            }
            else
            {
                avaliable.gameObject.SetActive(!avaliable.gameObject.activeSelf); //激活指定的设置道具位置位置
                
                loopstart.gameObject.SetActive(false);
                
                //不使用就重置坐标到-1
                SetPoint sp = new SetPoint();
                sp.X = -1;
                sp.Y = -1;
                _loopDic[curPathIndex] = sp;
            }
        }
        else
        {
            var target = cell.transform.Find("target");
            if (Input.GetKey(KeyCode.Alpha1)) //击退
            {
                target.gameObject.SetActive(!target.gameObject.activeSelf);

                UpdateSurrounding(cell, target.gameObject.activeSelf);
            }

            if (Input.GetKey(KeyCode.Alpha2)) //减速
            {
                target.gameObject.SetActive(!target.gameObject.activeSelf);

                UpdateSurrounding(cell, target.gameObject.activeSelf);
            }
            if (Input.GetKey(KeyCode.Alpha5)) //icon
            {
                var icon = cell.transform.Find("icon");
                icon.gameObject.SetActive(!icon.gameObject.activeSelf);
                WriteSingleIconData(icon, icon.gameObject.activeSelf, curPathIndex);
            }
            if (Input.GetKey(KeyCode.Alpha6)) //箭头
            {
                var arrow = cell.transform.Find("arrow");
                // Each click turns the arrow a further 90 degrees; the angle read back is rounded,
                // as it comes out of the rotation a little off. After 270 the arrow goes back to 0
                // and is hidden. Example: 0→90→180→270→hidden.
                var z = Mathf.RoundToInt(arrow.localEulerAngles.z);
                if (arrow.gameObject.activeSelf)
                {
                    if (z == 0)
                    {
                        arrow.localEulerAngles = new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y,
                            arrow.localEulerAngles.z + 90);
                    }
                    else if (z == 90)
                    {
                        arrow.localEulerAngles = new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y,
                            arrow.localEulerAngles.z + 90);
                    }
                    else if (z == 180)
                    {
                        arrow.localEulerAngles = new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y,
                            arrow.localEulerAngles.z + 90);
                    }
                    else if (z == 270)
                    {
                        arrow.localEulerAngles = new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y, 0);
                        arrow.gameObject.SetActive(false);
                    }
                    else
                    {
                        arrow.localEulerAngles = new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y, 0);
                        arrow.gameObject.SetActive(false);
                    }
                }
                else
                {
                    arrow.gameObject.SetActive(true);
                }

                // The angle is read after the change, so the stored code matches what is shown.
                var ang = Mathf.RoundToInt(arrow.transform.localEulerAngles.z);
                
                WriteSingleArrowData(arrow, ang, arrow.gameObject.activeSelf, curPathIndex);
            }
        }
    }

    /// <summary>
    /// Grid x and y from the first two text fields; a field that does not parse gives 0.
    /// </summary>
    private Vector2 GetLocation(GameObject cell)
    {
        var text = GetCellStrArray(cell.transform);
        var locationX = 0;
        int.TryParse(text[0], out locationX);
        var locationY = 0;
        int.TryParse(text[1], out locationY);
        return new Vector2(locationX, locationY);
    }

    /// <summary>
    /// Shows or hides the available mark on a 6 by 6 block, x from the target's x to x + 5 and y
    /// from the target's y - 5 to its y. A target at (2,7) covers x 2 to 7 and y 2 to 7; positions
    /// off the grid have no cell.
    /// </summary>
    private void UpdateSurrounding(GameObject cell, bool isShow)
    {
        var target = GetLocation(cell);
        cells.ForEach(u =>
        {
            var curLocation = GetLocation(u.gameObject);
            if (target.x <= curLocation.x && curLocation.x <= target.x + 5 && curLocation.y <= target.y &&
                target.y <= 5 + curLocation.y)
            {
                var available = u.transform.Find("avaliable");
                available.gameObject.SetActive(isShow);
            }
        });
    }

    //压缩算法
    private List<Dictionary<Vector2, int>> CompressData(List<Dictionary<Vector2, int>> sorted)
    {
        var result = new List<Dictionary<Vector2, int>>();
        for (int i = 0; i < sorted.Count; i++)
        {
            result.Add(new Dictionary<Vector2, int>());
            var dicItems = new List<KeyValuePair<Vector2, int>>();
            foreach (var item in sorted[i])
            {
                dicItems.Add(item);
            }

            for (int j = 0; j < dicItems.Count; j++)
            {
                if (j == 0 || j == dicItems.Count-1)
                {
                    result[i].Add(dicItems[j].Key,dicItems[j].Value);
                }
                else
                {
                    var prev = dicItems[j - 1];
                    var cur = dicItems[j];
                    var next = dicItems[j + 1];
                    var firstStep = cur.Key-prev.Key;
                    var secondStep = next.Key-cur.Key;
                    if (firstStep != secondStep)
                    {
                        result[i].Add(dicItems[j].Key,dicItems[j].Value);
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Reports the arrow icon of the path: its local position cut to ints, and a code from its z
    /// angle, 90 as "0", 270 as "1", 180 as "2" and 0 as "3". The angle is truncated, so only these
    /// exact values give a code; any other gives an empty string. _arrowDic holds keys 1 to 7, so
    /// pathIndex must be below 7.
    /// </summary>
    private string ArrowInPath(int pathIndex, out int x, out int y)
    {
        var pos = _arrowDic[pathIndex+1].localPosition;
        x = (int) pos.x;
        y = (int) pos.y;
        int ang = (int) _arrowDic[pathIndex+1].localEulerAngles.z;
        if (ang == 90) return "0";
        else if (ang == 180) return "2";
        else if (ang == -90 || ang == 270) return "1";
        else if (ang == 0) return "3";
        else
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// A path never given a loop point reports -1, -1, the same value stored when one is cleared.
    /// </summary>
    private bool LoopInPath(int pathIndex, out int x, out int y)
    {
        if (_loopDic.ContainsKey(pathIndex))
        {
            x = _loopDic[pathIndex].X;
            y = _loopDic[pathIndex].Y;
            return true;
        }

        x = -1;
        y = -1;
        return false;
    }

    /// <summary>
    /// The first cell in grid order with the icon set for this path wins; with none, the result is
    /// -1, -1.
    /// </summary>
    private void IconInPath(int pathIndex, out int x, out int y)
    {
        for (int i = 0; i < cells.Count; i++)
        {
            if (IsIcon(cells[i],pathIndex))
            {
                var fields = GetCellStrArray(cells[i]);
                int.TryParse(fields[0],out x);
                int.TryParse(fields[1],out y);
                return;
            }
        }

        x = -1;
        y = -1;
    }
    
    private string TransToJsonFormat()
    {
        var mapInfo = new MapJsonInfo();
        
        //解析出路径属性--进行坐标简化
        var pPath = new List<Dictionary<Vector2, int>>(); //点索引坐标
        var cellPaths = new Dictionary<Vector2, string>(); //这个地方paths是没有进行坐标简化
        for (int i = 0; i < cells.Count; i++)
        {
            var textinfo = GetCellStrArray(cells[i]);
            int x;
            int.TryParse(textinfo[0], out x);
            int y;
            int.TryParse(textinfo[1], out y);
            // Only cells marked on at least one path are collected, keyed by grid position.
            if (textinfo[4].Contains("-"))
            {
                cellPaths.Add(new Vector2(x, y), textinfo[4]);
            }
        }
        //创建相对应路径的索引列表
        for (int i = 0; i < pathNums; i++)
        {
            pPath.Add(new Dictionary<Vector2, int>());
            foreach (var item in cellPaths)
            {
                var pathEntries = item.Value.Split('|');
                // Splitting "2-5" gives two parts and step 5. A bare "2" gives one part and is
                // left out of path i.
                var entry = pathEntries[i].Split('-');
                var stepIndex = 0;
                if (entry.Length == 2)
                {
                    int.TryParse(entry[1],out stepIndex);
                    pPath[i].Add(item.Key,stepIndex);
                }
            }
            //根据索引进行排序
            pPath[i] = pPath[i].OrderBy(o => o.Value).ToDictionary(p => p.Key, o => o.Value);
        }
        // Sorting by step comes first, because CompressData compares neighbours in dictionary
        // order.
        var compressPath = CompressData(pPath);
        var pathList = new List<MapPath>();

        for (int i = 0; i < compressPath.Count; i++)
        {
            MapPath mapPath=new MapPath();
            mapPath.lstPathPoints = new List<PathPoint>();
            pathList.Add(mapPath);

            int preIndex = 0;
            foreach (var path in compressPath[i])
            {
                var pPoint = new PathPoint();
                pPoint.X = (int) path.Key.x;
                pPoint.Y = (int) path.Key.y;
                // Idx counts the kept points from 0. DecompressData renumbers them from 1 when a
                // file is read.
                pPoint.Idx = preIndex;
                mapPath.lstPathPoints.Add(pPoint);

                preIndex++;
            }
            
            // The arrow of the path comes from arrow icon i + 1, not from the cells' arrow data.
            mapPath.dir= ArrowInPath(i, out mapPath.arrowX, out mapPath.arrowY);

            LoopInPath(i, out mapPath.loopX, out mapPath.loopY);

            int iconX = -1;
            int iconY = -1;
            IconInPath(i, out iconX, out iconY);

            mapPath.iconX = iconX;
            mapPath.iconY = iconY;
        }
        // Path is stored as a JSON string inside the outer JSON, so a reader parses it twice, as
        // ReadTxtToTable does.
        mapInfo.Path = JsonMapper.ToJson(pathList);
        
        
        //设置点
        var lstSetPoint = new List<SetPoint>();
        // Every cell with an active target becomes a set point, whatever path is selected.
        cells.ForEach(u =>
        {
            Vector2 ud;
            if (IsTarget(u.gameObject, out ud))
            {
                var sp = new SetPoint();
                sp.X = (int) ud.x;
                sp.Y = (int) ud.y;
                lstSetPoint.Add(sp);
            }
        });
        var setPoints = JsonMapper.ToJson(lstSetPoint);
        mapInfo.SetPoints = setPoints;

        mapInfo.PathNum = pathNums.ToString();
        var levelName = LevelPanel.Find("LevelInput").GetComponent<InputField>().text;
        mapInfo.LevelName = levelName;
        mapInfo.BgName = curBgName;
        mapInfo.MapX = X.ToString();
        mapInfo.MapY = Y.ToString();
        // Sizes and marker positions are saved as strings; the positions are the objects' local
        // coordinates.
        mapInfo.endPosX = fazhen.transform.localPosition.x.ToString();
        mapInfo.endPosY = fazhen.transform.localPosition.y.ToString();
        mapInfo.HpX = dragHp.transform.localPosition.x.ToString();
        mapInfo.HpY = dragHp.transform.localPosition.y.ToString();
        var json = JsonMapper.ToJson(mapInfo);

        return json;
    }

    /// <summary>
    /// 是否是目标点
    /// </summary>
    /// <param name="go"></param>
    /// <param name="v"></param>
    /// <returns></returns>
    private bool IsTarget(GameObject go,out Vector2 v)
    {
        // A cell counts when its target child is active; otherwise v is (0,0).
        var hasTarget= go.transform.Find("target").gameObject.activeSelf;
        v = hasTarget ? GetLocation(go) : Vector2.zero; 
        return hasTarget;
    }

    /// <summary>
    ///     写入json文件
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="information"></param>
    public void Save(string fileName, string information)
    {
        // ClearTxt empties or creates the file before the StreamWriter writes it. The json
        // dropdown is then rebuilt, so the new file can be read back at once.
        var local = Application.dataPath + folder + fileName + ".json";
        ClearTxt(local);
        var sw = new StreamWriter(local);
        sw.Write(information);
        sw.Close();
        sw.Dispose();
        //刷新openDropDown
        InitDropDown();
        ConsoleTips.text = "输出成功" + DateTime.Now.ToString("t");
    }

    /// <summary>
    ///     清除txt
    /// </summary>
    /// <param name="txtPath"></param>
    public void ClearTxt(string txtPath)
    {
        // Opens the file, creating it if needed, and cuts it to zero length.
        var fs = File.Open(txtPath, FileMode.OpenOrCreate, FileAccess.Write);

        fs.Seek(0, SeekOrigin.Begin);

        fs.SetLength(0);

        fs.Close();
    }

    private void ReadFile(string fileName)
    {
        // fileName carries its .json extension and is looked up in the folder Save writes to.
        var filepath = Application.dataPath + folder + fileName;
        var file = System.IO.File.ReadAllText(filepath, System.Text.Encoding.UTF8);

        var mapInfo = JsonMapper.ToObject<MapJsonInfo>(file);
        ReadTxtToTable(mapInfo);
        Debug.Log(file);
    }


    /// <summary>
    ///     string格式化成vec对象
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static Vector3 Vector2Parse(string name)
    {
        // Takes text like "(3, 4)": the brackets are removed, the rest is split on the comma, and
        // each part is parsed as an int, giving (3, 4, 0) through the Vector2 to Vector3
        // conversion. A decimal such as "3.5" throws FormatException.
        name = name.Replace("(", string.Empty).Replace(")", string.Empty);
        var values = name.Split(',');
        return new Vector2(int.Parse(values[0]), int.Parse(values[1]));
    }

    /// <summary>
    /// The order matters. The size and path count go into the inputs before OnClickCreateTableBtn
    /// rebuilds the grid from them. Set points and paths are written into the new cells only after
    /// that, and the first path is then selected so it is drawn.
    /// </summary>
    private void ReadTxtToTable(MapJsonInfo maps)
    {
        var lstSetPoints = JsonMapper.ToObject<List<SetPoint>>(maps.SetPoints);
        var lstPath = JsonMapper.ToObject<List<MapPath>>(maps.Path);

        var levelName = maps.LevelName; //关卡名
        var mapX = maps.MapX;
        var mapY = maps.MapY;

        // The hp marker moves only when both coordinates parse; the end marker below takes 0 for a
        // coordinate that does not.
        if (!string.IsNullOrEmpty(maps.HpX))
        {
            var hpX = 0f;
            var hpY = 0f;
            if (float.TryParse(maps.HpX, out hpX)
                && float.TryParse(maps.HpY, out hpY))
            {
                dragHp.transform.localPosition = new Vector3(hpX, hpY, 0);
            }
        }

        if (!string.IsNullOrEmpty(maps.endPosX))
        {
            var endX = 0f;
            var endY = 0f;
            float.TryParse(maps.endPosX, out endX);
            float.TryParse(maps.endPosY, out endY);
            fazhen.transform.localPosition=new Vector3(endX,endY,0);
        }

        // fazhen's drag end gets the same handler as the hp marker once a file has been read.
        fazhen.gameObject.GetComponent<DragEvent>().onEndDrag = OnHpDragEnd;

        XTxt.transform.parent.GetComponent<InputField>().text = mapX;

        YTxt.transform.parent.GetComponent<InputField>().text = mapY;

        var pathInput = pathNum.GetComponent<InputField>();
        pathInput.text = maps.PathNum;
        
        // pathNums is set here, and OnClickCreateTableBtn parses it again from the input just
        // filled.
        int.TryParse(maps.PathNum, out pathNums);
        OnClickCreateTableBtn();
        InputField curLevelInput = LevelPanel.Find("LevelInput").GetComponent<InputField>();
        curLevelInput.text = levelName;


        curBgName = maps.BgName;

        // Matches the saved bare name against option texts with either extension, the last match
        // winning. Setting value raises onValueChanged when it changes, which reloads the sprite
        // through OnBgImageChange.
        for (int i = 0; i < dBgDrop.options.Count; i++)
        {
            if (dBgDrop.options[i].text == curBgName + ".png" || dBgDrop.options[i].text == curBgName + ".jpg")
            {
                dBgDrop.value = i;
            }
        }


        Sprite spr = Resources.Load("UI/Texture/Battle2DMap/" + name, typeof(Sprite)) as Sprite;

        //初始化根据setPoints
        ReadAndInitCell(lstSetPoints);
        //初始化路径
        ReadAndInitPath(lstPath);

        if (pathBtns.Count > 0)
        {
            OnClickPathBtnCell(pathBtns[0].gameObject);
        }

        ConsoleTips.text = "读取成功" + DateTime.Now.ToString("t");
    }

    /// <summary>
    /// Each saved set point turns on the target of the cell at that x,y and shows the available
    /// marks around it, as a key-1 click would.
    /// </summary>
    private void ReadAndInitCell(List<SetPoint> lstCells)
    {
        for (int i = 0; i < cells.Count; i++)
        {
            for (int j = 0; j < lstCells.Count; j++)
            {
                var location = GetLocation(cells[i].gameObject);
                if (location.x == lstCells[j].X && location.y == lstCells[j].Y)
                {
                    cells[i].Find("target").gameObject.SetActive(true);
                    //更新周围
                    UpdateSurrounding(cells[i].gameObject, true);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds every cell of a path from the corner points kept by CompressData. Between two saved
    /// points it steps one cell at a time, a diagonal step moving one cell on each axis. Idx is
    /// renumbered from 1 in walk order, so any saved Idx is overwritten. Example: (2,3) then (2,7)
    /// gives length 4, so it inserts (2,4),(2,5),(2,6) and then appends (2,7), with Idx 1..5.
    /// </summary>
    private List<PathPoint> DecompressData(List<PathPoint> compressed)
    {
        var result = new List<PathPoint>();
        var nextIdx = 1;
        for (int i = 0; i < compressed.Count; i++)
        {
            if (i == 0)
            {
                compressed[i].Idx = nextIdx;
                result.Add(compressed[i]);
                nextIdx++;
            }
            else
            {
                var preV = new Vector2(compressed[i - 1].X, compressed[i - 1].Y);
                var curV = new Vector2(compressed[i].X, compressed[i].Y);
                var sub = curV - preV;
                // The step count is the longer side of the difference, so a diagonal step is one
                // cell on each axis.
                var stepCount = (int) Math.Max(Math.Abs(sub.x), Math.Abs(sub.y));
                // For straight and diagonal runs each step is one cell: (2,3) to (2,7) gives step
                // (0,1).
                var step = sub / stepCount;
                for (int j = 0; j < stepCount - 1; j++) //插值
                {
                    var p = new PathPoint();
                    var vec = (j + 1) * step + preV;
                    p.X = (int) vec.x;
                    p.Y = (int) vec.y;
                    p.Idx = nextIdx;
                    result.Add(p);
                    nextIdx++;
                }

                compressed[i].Idx = nextIdx;
                result.Add(compressed[i]);
                nextIdx++;
            }
        }

        return result;
    }

    /// <summary>
    ///     将json数据里面的路径显示出来
    /// </summary>
    private void ReadAndInitPath(List<MapPath> lstPath)
    {
        ResetArrow();
        for (int i = 0; i < lstPath.Count; i++)
        {
            //路径箭头
            
            var arrowX = lstPath[i].arrowX;
            var arrowY = lstPath[i].arrowY;
            var ang = 0;
            // The dir codes map back to the angles ArrowInPath reads: "0" to 90, "1" to 270, "2"
            // to 180, "3" to 0. Any other code leaves 0.
            switch (lstPath[i].dir)
            {
                case "0":
                    ang = 90;
                    break;
                case "1":
                    ang = 270;
                    break;
                case "2":
                    ang = 180;
                    break;
                case "3":
                    ang = 0;
                    break;
            }
            // Arrow icon i + 1 takes path i's saved position and angle; _arrowDic has keys 1 to 7.
            _arrowDic[i + 1].localPosition=new Vector3(arrowX,arrowY,0);
            _arrowDic[i + 1].localEulerAngles = new Vector3(0, 0, ang);

        }

        for (int i = 0; i < lstPath.Count; i++)
        {
            //路径显示
            var decompressPaths = DecompressData(lstPath[i].lstPathPoints);
            
            var arrowDir = lstPath[i].dir;
            var arrowX = lstPath[i].arrowX;
            var arrowY = lstPath[i].arrowY;
            var iconX = lstPath[i].iconX;
            var iconY = lstPath[i].iconY;
            var loopX = lstPath[i].loopX;
            var loopY = lstPath[i].loopY;

            var sp = new SetPoint();
            sp.X = loopX;
            sp.Y = loopY;
            // The saved loop point goes into _loopDic as it is, -1 included, so
            // RefreshTablePathShow shows it when path i is selected.
            _loopDic[i] = sp;
            for (int j = 0; j < cells.Count; j++)
            {
                var curLocation = GetLocation(cells[j].gameObject);
                if (curLocation.x == arrowX && curLocation.y == arrowY)
                {
                    var ang = 0;
                    // For cell arrow data, codes "1" to "4" stand for 0 to 270 degrees, and
                    // WriteSingleArrowData turns the angle back into the same code.
                    if (arrowDir == "1") ang = 0;
                    else if (arrowDir == "2") ang = 90;
                    else if (arrowDir == "3") ang = 180;
                    else if (arrowDir == "4") ang = 270;
                    WriteSingleArrowData(cells[j].Find("arrow"), ang,true,i);
                }

                // A saved -1 matches no cell, since grid coordinates start at 0.
                if (curLocation.x == iconX && curLocation.y == iconY)
                {
                    WriteSingleIconData(cells[j].Find("icon"), true,i);
                }

                for (int k = 0; k < decompressPaths.Count; k++)
                {
                    if (curLocation.x == decompressPaths[k].X && curLocation.y == decompressPaths[k].Y)
                    {
                        // Only path 0 is drawn here. The OnClickPathBtnCell call in ReadTxtToTable
                        // redraws the selected path from the cell strings afterwards.
                        if (i == 0)
                        {
                            //更新tip
                            var tip = cells[j].transform.Find("tip");
                            var index = cells[j].transform.Find("index");
                            var txt = index.GetComponent<Text>();

                            txt.text = decompressPaths[k].Idx.ToString();
                            if (!index.gameObject.activeSelf)
                            {
                                tip.gameObject.SetActive(true);
                                index.gameObject.SetActive(true);
                                if (!curPath.Contains(cells[j].gameObject))
                                {
                                    curPath.Add(cells[j].gameObject);
                                }
                            }

                            if (curLocation.x == loopX && curLocation.y == loopY)
                            {
                                cells[j].transform.Find("loopstart").gameObject.SetActive(true);
                            }
                            else
                            {
                                cells[j].transform.Find("loopstart").gameObject.SetActive(false);
                            }
                        }

                        //同样是写path部分
                        WriteSinglePathCell(cells[j].gameObject, decompressPaths[k].Idx, i);
                    }
                }
            }
        }
    }
}
