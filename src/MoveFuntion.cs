/*
 * Moves a grid-based player across a tile map in response to mouse clicks and WASD or arrow keys.
 * A grid cell becomes a world position by multiplying it by a three-unit tile size. A click
 * raycasts onto a tile whose object name, minus "(Clone)", is a numeric tile code. An adjacent
 * interactive tile is resolved at once by MoveTrigger, while any other tile with an Identity is
 * reached along a PathFindingMesh path that the FindPath coroutine walks. Each step updates the
 * Identity cell, plays a direction animation and reports to the player, and monsters lead through
 * Fight to Win or Die via UIManager.manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveFuntion : MonoBehaviour {
    private Transform tran;
    /// <summary>
    /// Scratch world position. Only x and z are ever written here, so y keeps its starting value of
    /// zero.
    /// </summary>
    private Vector3 pos;
    /// <summary>
    /// Static, so this one flag gates Update input for every instance. While it is false, neither
    /// clicks nor keys are handled.
    /// </summary>
    public static bool isMove;
    private Player player;
    private Identity identity;
    private Animator anim;
    private GameObject movePanel;
    public int dirnum;                      //表示方向数字
    public int endX;
    public int endY;
    public int startX;
    public int startY;
    private PathFindingMesh pm;             //寻路脚本
    private bool touch = true;            //鼠标事件控制，如果没有走到，是不会触发第二次的
    private LineRenderer line;              //显示路径
    private int shift = 3;                  //偏移量
    private Vector3 p1;
    private Vector3 p2;
    private Vector3 p3;
    private Vector3 p4;
    public MOVE mmove;
    /// <summary>
    /// The position Win snaps the transform to. Fight copies pos into it each round, so its y comes
    /// from pos.
    /// </summary>
    private Vector3 nextpos;

    //start方法主要是用来初始化
    private void Start() {
        isMove = true;
        tran = transform;
        // MovePanel is found under UIManager's canvas and is shown while a click is being handled.
        // This component also registers itself as UIManager.manager.move.
        movePanel = UIManager.manager.canvas.Find("MovePanel").gameObject;
        identity = GetComponent<Identity>();
        UIManager.manager.move = this;
        anim = GetComponent<Animator>();
        line = GetComponent<LineRenderer>();
        // These are one tile (shift = 3 units) along +z, -z, +x and -x. FindWay compares a hit
        // tile's offset from the player against them to detect an adjacent click.
        p1 = new Vector3(0, 0, shift);
        p2 = new Vector3(0, 0, -shift);
        p3 = new Vector3(shift, 0, 0);
        p4 = new Vector3(-shift, 0, 0);
    }

    // Update方法用来接受鼠标事件,并且启动一个协程，用于调用FindPath这个函数
    private void Update() {
        if (isMove == false)
            return;
        // This raycasts all UI raycasters every frame. The EventSystem check below repeats the
        // test on the click frame, and either one stops a click from reaching the map.
        if (IsPointerOverUIObject())//UI上点击地图无效
            return;
        if (Input.GetMouseButtonDown(0)) {
            if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() == true)//UI上点击地图无效
            {
                return;
            }
            // touch is cleared here and restored only when FindWay returns early or FindPath
            // finishes. Until then, further clicks do nothing.
            if (touch) {
                movePanel.SetActive(true);
                touch = false;
                FindWay();
            }
        }
        // Keys do not check touch. Each direction pressed this frame triggers its own step,
        // checked in the order up, down, left, right.
        if (Input.anyKey) {
            if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
            {
                dirnum = 0;
                MoveDir();
            }
            if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
            {
                dirnum = 1;
                MoveDir();
            }
            if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                dirnum = 2;
                MoveDir();
            }
            if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                dirnum = 3;
                MoveDir();
            }
        }
    }

    /// <summary>
    /// Returns true when any EventSystem raycaster reports a hit at the mouse position, and false
    /// when no EventSystem exists.
    /// </summary>
    public static bool IsPointerOverUIObject() {
        //参考 http://answers.unity3d.com/questions/1103334/detect-if-mouse-clicked-over-any-ui-element.html
        if (UnityEngine.EventSystems.EventSystem.current == null) {
            return false;
        }
        UnityEngine.EventSystems.PointerEventData pointerEventData = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        pointerEventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<UnityEngine.EventSystems.RaycastResult> raycastResults = new List<UnityEngine.EventSystems.RaycastResult>();
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(pointerEventData, raycastResults); //碰见所有UGUI元素
        return raycastResults.Count > 0;
    }

    /// <summary>
    /// Maps dirnum 0–3 to up, down, left and right. Any other value leaves mmove unchanged, and
    /// Move still runs with that previous direction.
    /// </summary>
    public void MoveDir() {
        switch (dirnum) {
            case 0:
                mmove = MOVE.UP;
                break;
            case 1:
                mmove = MOVE.DOWN;
                break;
            case 2:
                mmove = MOVE.LEFT;
                break;
            case 3:
                mmove = MOVE.RIGHT;
                break;

        }
        Move();
    }

    //查找路径的类
    private void FindWay() {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit)) {
            bool move = true;
            // Tile objects are recognised by "(Clone)" in their name. Anything else hides the
            // panel, re-enables clicks and logs the name.
            if (!hit.transform.name.Contains("(Clone)")) {
                touch = true;
                movePanel.SetActive(false);
                Debug.Log(hit.transform.name);
                return;
            }
            // The rest of the name must be an integer tile code; for example "305(Clone)" gives
            // 305. int.Parse throws on anything else.
            int hitnum = int.Parse(hit.transform.name.Replace("(Clone)", string.Empty));
            if (UIManager.manager.test)
                Debug.Log(hitnum);
            // Codes 140–898, other than 260, 203 and 204, are handled in place, and only when the
            // hit tile is exactly one tile from the player along an axis. A farther click on such
            // a tile only re-enables clicks.
            if (hitnum >= 140 && hitnum < 899 && hitnum != 260 && hitnum != 203 && hitnum != 204) {
                player = UIManager.manager.player;
                int x = int.Parse(hit.transform.GetComponent<Identity>().x);
                int z = int.Parse(hit.transform.GetComponent<Identity>().y);
                int px = int.Parse(identity.x);
                int pz = int.Parse(identity.y);
                if (hit.transform.position - tran.position == p1 || hit.transform.position - tran.position == p2 || hit.transform.position - tran.position == p3 || hit.transform.position - tran.position == p4) {
                    move = MoveTrigger(move, hitnum, x, z);
                }
                movePanel.SetActive(false);
                touch = true;
            }
            else {
                // Every other tile is a pathfinding target and needs an Identity that supplies its
                // grid coordinates.
                Identity id = hit.transform.GetComponent<Identity>();
                if (id == null) {
                    movePanel.SetActive(false);
                    touch = true;
                    return;
                }
                // Rows index grid x and columns index grid y, so in_list[i][j] is the code at cell
                // (i, j). The first row's length sets the width.
                List<List<string>> in_list = Map.GetMap(null);
                int y = in_list [0].Count;

                int x = in_list.Count;
                pm = new PathFindingMesh(x, y);
                {
                    int value;
                    for (int i = 0; i < x; i++) {
                        for (int j = 0; j < y; j++) {
                            value = int.Parse(in_list [i] [j]);
                            // Walls (100–118), and codes 140–898 other than 260, 203 and 204,
                            // become blocked cells. Paths therefore cross only floor tiles and the
                            // exempt codes.
                            if ((value >= 100 && value < 119) || (value >= 140 && value < 899 && value != 260 && value != 203 && value != 204 && hitnum != 500 && hitnum != 501)) {
                                pm.SetBlock(i, j, true);
                            }
                        }
                    }
                }
                player = UIManager.manager.player;
                // The start is the player's current Identity cell and the target is the clicked
                // tile's cell. Both are stored as strings and parsed here.
                pm.SetStart(int.Parse(identity.x), int.Parse(identity.y));
                endX = int.Parse(id.x);
                endY = int.Parse(id.y);
                pm.SetTarget(endX, endY);
                StartCoroutine(FindPath(in_list));
            }
        }
    }

    /// <summary>
    /// Resolves the tile at (x, y) by its code range and returns whether the player moves onto it.
    /// The caller's move value is kept only where no branch sets it, such as code 260 or codes
    /// outside every range.
    /// </summary>
    private bool MoveTrigger(bool move, int hitnum, int x, int y) {
        if (hitnum >= 100 && hitnum < 119)//墙壁
        {
            move = false;
        }
        else if (hitnum >= 120 && hitnum <= 199)//地板
        {
            move = true;
        }
        else if (hitnum >= 200 && hitnum <= 499)//道具
        {
            // Code 260 skips prop handling. Other props decide passage through Use(), and when a
            // prop allows passage its object is hidden, except for codes 203 and 204.
            if (hitnum != 260) {
                Prop prop = UIManager.manager.GetProp(x.ToString(), y.ToString());
                move = prop.Use();
                if (move && hitnum != 203 && hitnum != 204)
                    prop.gameObject.SetActive(false);
            }
        }
        else if (hitnum >= 500 && hitnum <= 699)//npc
        {
            // The NPC is looked up by cell and activated, and the step is always blocked.
            NPC npc = UIManager.manager.GetNPC(x.ToString(), y.ToString());
            npc.CallOn();
            move = false;
        }
        else if (hitnum >= 700 && hitnum <= 899)//怪物
        {
            Monster mo = UIManager.manager.GetMonster(x.ToString(), y.ToString());
            // Fight runs with reduceBlood false. A false result blocks the step and shows the
            // monster's message; a true one lets the player take the cell.
            if (Fight(mo, false) == false) {
                UIManager.manager.ShowUITip(mo.nickName + ":你走吧，我不想欺负一个战五渣渣");
                move = false;
            }
        }
        // Grid x maps to world x and grid y to world z, each multiplied by shift. For example,
        // cell (2, 4) lands at world (6, y, 12).
        if (move) {
            pos.x = x * shift;
            pos.z = y * shift;
            tran.position = pos;
            string nextPos = x + "," + y;
            ChangePosition(x, y);
            // nextPos is the grid string "x,y". DoMain's neighbour damage runs only when the
            // player's stored position differs from it.
            if (player.GetPlayerPosition() != nextPos) {
                startX = endX;
                startY = endY;
                DoMain(x, y);
            }
        }
        return move;
    }

    //在FindWay中修改地图障碍点，取得起点和终点之后，调用这个携程
    private IEnumerator FindPath(List<List<string>> list) {
        // A null path means the target cannot be reached. The tip is shown, and the cleanup at the
        // end still runs.
        List<PathFindingGrid> list_return = pm.GetPath();
        if (list_return == null) {
            UIManager.manager.ShowUITip("路径无法直接到达");
        }
        else {
            int x = 0;
            int y = 0;
            int hitnum = 0;
            //通过改变LineRenderer的纹理大小来画指定路径,显示路径
            line.positionCount = list_return.Count;
            line.startColor = Color.yellow;
            line.endColor = Color.green;
            // Each vertex reuses pos, so it sits at the node's world x and z with pos's current y.
            for (int i = 0; i < list_return.Count; i++) {
                x = list_return [i].X;
                y = list_return [i].Y;
                pos.x = x * shift;
                pos.z = y * shift;
                line.SetPosition(i, pos);
            }
            //实际的寻路走法
            for (int i = 0; i < list_return.Count; i++) {
                x = list_return [i].X;
                y = list_return [i].Y;
                hitnum = int.Parse(list [x] [y]);
                // Only floor codes 120–139 and the codes 260, 202, 203, 204 and 999 are entered.
                // Other nodes on the path are skipped without moving.
                if ((hitnum >= 120 && hitnum <= 139) || hitnum == 260 || hitnum == 202 || hitnum == 203 || hitnum == 204 || hitnum == 999) {
                    // A 202 tile after the first node is used as a prop and not entered. The first
                    // node, the player's own cell, is entered whenever its code qualifies.
                    if (i != 0 && hitnum == 202) {
                        Prop prop = UIManager.manager.GetProp(x.ToString(), y.ToString());
                        prop.Use();
                    }
                    else {
                        pos.x = x * shift;
                        pos.z = y * shift;
                        tran.position = pos;
                        string nextPos = x + "," + y;
                        ChangePosition(x, y);
                        if (player.GetPlayerPosition() != nextPos) {
                            startX = endX;
                            startY = endY;
                            // Each step that changes the stored position waits 0.1 s before the
                            // neighbour check, which paces the walk.
                            yield return new WaitForSeconds(0.1f);
                            DoMain(x, y);
                        }
                    }
                }
            }
        }
        // After 0.2 s the panel is hidden, clicks are re-enabled and the drawn path is cleared,
        // whether or not a path was found.
        yield return new WaitForSeconds(0.2f);
        movePanel.SetActive(false);
        touch = true;
        line.positionCount = 0;
    }

    /// <summary>
    /// Checks the four orthogonal neighbours of (x, y) for monsters carrying a given attribute and
    /// takes 100 HP for each match, so two such neighbours cost 200. The UI refreshes once if any
    /// neighbour matched.
    /// </summary>
    private void DoMain(int x, int y) {
        Monster mo;
        int hp = -100;
        bool hurt = false;
        mo = UIManager.manager.GetMonster((x + 1).ToString(), y.ToString());
        if (mo && mo.attribute.Contains("领域")) {
            player.ChangeHP(hp);
            hurt = true;
        }
        mo = UIManager.manager.GetMonster((x - 1).ToString(), y.ToString());
        if (mo && mo.attribute.Contains("领域")) {
            player.ChangeHP(hp);
            hurt = true;
        }
        mo = UIManager.manager.GetMonster(x.ToString(), (y - 1).ToString());
        if (mo && mo.attribute.Contains("领域")) {
            player.ChangeHP(hp);
            hurt = true;
        }
        mo = UIManager.manager.GetMonster(x.ToString(), (y + 1).ToString());
        if (mo && mo.attribute.Contains("领域")) {
            player.ChangeHP(hp);
            hurt = true;
        }
        if (hurt) {
            UIManager.manager.UpdateUI();
        }
    }

    //在确定方向之后，修改X,Y坐标和动画
    private void Move() {
        player = UIManager.manager.player;
        // Up and down change grid x, while left and right change grid y. For example, pressing up
        // at (5, 3) targets (4, 3).
        int x = int.Parse(identity.x);
        int y = int.Parse(identity.y);
        switch (mmove) {
            case MOVE.UP:
                x--;
                anim.Play("Up");
                break;
            case MOVE.DOWN:
                x++;
                anim.Play("Down");
                break;
            case MOVE.LEFT:
                y--;
                anim.Play("Left");
                break;
            case MOVE.RIGHT:
                y++;
                anim.Play("Right");
                break;
        }
        bool move = true;
        // The target cell's code comes from the map of the player's current floor, and MoveTrigger
        // then decides whether the step happens.
        int hitnum = int.Parse(Map.MapPoint(player.GetFloor(false), x, y));
        move = MoveTrigger(move, hitnum, x, y);
    }

    /// <summary>
    /// Reads the old cell from identity before overwriting it. The animation plays only when the
    /// deltas sum to ±1: (4,5)→(5,5) gives x_change 1 and "Down", while a diagonal (1,1) plays
    /// nothing. The player then receives the world x,z string, not the grid cell.
    /// </summary>
    private void ChangePosition(int x, int y) {
        int lastx = int.Parse(identity.x);
        int lasty = int.Parse(identity.y);
        identity.x = x.ToString();
        identity.y = y.ToString();
        int x_change = x - lastx;
        int y_change = y - lasty;
        if (x_change + y_change == 1 || x_change + y_change == -1) {
            if (x_change == 1) {
                anim.Play("Down");
            }
            else if (x_change == -1) {
                anim.Play("Up");
            }
            else if (y_change == 1) {
                anim.Play("Right");
            }
            else if (y_change == -1) {
                anim.Play("Left");
            }
        }
        player.ChangePlayerPosition(tran.position.x + "," + tran.position.z);
    }

    /// <summary>
    /// Runs up to mo_life + 1 rounds (i = 0 … mo_life), each costing the player the monster's hit
    /// from GetHit(2). With reduceBlood false, a hit at least equal to current HP ends the fight at
    /// once, calling Die when mo_life &gt; 0, and returns false. A false result from ChangeHP also
    /// returns false. For example, mo_life 2 gives three rounds.
    /// </summary>
    public bool Fight(Monster mo, bool reduceBlood = true) {
        int mo_life = int.Parse(mo.life);
        for (int i = 0; i <= mo_life; i++) {
            nextpos = pos;
            int mo_attack = int.Parse(mo.GetHit(2));
            int player_blood = int.Parse(player.GetHP());
            if (mo_attack >= player_blood && reduceBlood == false) {
                if (mo_life > 0) {
                    Die(mo);
                }
                return false;
            }
            else {
                if (player.ChangeHP(-mo_attack)) {
                    // Wins and reports victory only after the final round with HP still above zero.
                    if (i == mo_life && int.Parse(player.GetHP()) > 0) {
                        Win(mo);
                        return true;
                    }
                }
                else {
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Pays out gold, experience and, for a boss, an extra reward. It then applies attribute
    /// penalties and joins their messages with newlines into a single tip.
    /// </summary>
    private void Win(Monster mo) {
        player.ChangeGold(int.Parse(mo.gold));
        player.ChangeEXP(int.Parse(mo.exp), this);
        if (mo.Boss()) player.BossMagicCoin();
        string str = "";
        if (mo.attribute.Contains("腐蚀")) {
            player.ChangeEffct(-1);
            str = "【" + mo.nickName + "】使用了腐蚀,效果降低1点";
        }
        if (mo.attribute.Contains("酸腐")) {
            if (!string.IsNullOrEmpty(str))
                str += "\n";
            player.ChangeEffct(-5);
            str += "【" + mo.nickName + "】使用了酸腐,效果降低5点";
        }
        if (mo.attribute.Contains("金甲")) {
            if (!string.IsNullOrEmpty(str))
                str += "\n";
            player.ChangeAttack(-10);
            player.ChangeDefence(-10);
            str += "【" + mo.nickName + "】使用了金甲，攻防各降低10点";
        }
        if (mo.attribute.Contains("虚灵")) {
            if (!string.IsNullOrEmpty(str))
                str += "\n";
            // The HP loss scales with current experience: 5 EXP gives -400, and the tip shows that
            // negative number.
            int hp = -int.Parse(player.GetEXP()) * 80;
            player.ChangeHP(hp);
            str += "【" + mo.nickName + "】使用了虚灵，生命值降低" + hp;
        }

        if (!string.IsNullOrEmpty(str)) {
            UIManager.manager.ShowUITip(str);
        }
        // The monster's Die runs as a coroutine started on this component. The transform is then
        // snapped to the Identity cell through nextpos.
        StartCoroutine(mo.Die(player.GetFloor(false)));
        nextpos.x = int.Parse(identity.x) * shift;
        nextpos.z = int.Parse(identity.y) * shift;
        tran.position = nextpos;
        UIManager.manager.UpdateUI();
    }

    /// <summary>
    /// Stops every coroutine on this component, including a FindPath walk or a monster death
    /// started from Win. It then shows the defeat tip and calls UIManager's Die with 1.
    /// </summary>
    public void Die(Monster mo) {
        StopAllCoroutines();
        UIManager.manager.ShowUITip("你被【" + mo.nickName + "】击败");
        UIManager.manager.UpdateUI();
        UIManager.manager.Die(1);
    }

    /// <summary>
    /// Makes no change when UIManager.manager.EqualJson matches the given string. Otherwise the
    /// pre-change level is passed to AddCheat, effect rises by 1, and the new effect is added to
    /// both attack and defence. For example, effect 3 becomes 4, giving +4 to each.
    /// </summary>
    public void LevelUp() {
        if (UIManager.manager.EqualJson("201172009022")) {
            return;
        }
        UIManager.manager.AddCheat("L:" + player.GetLevel());
        player.ChangeEffct(1);
        int effct = int.Parse(player.GetEffct());
        player.ChangeLevel(1);
        player.ChangeAttack(effct);
        player.ChangeDefence(effct);
    }
}
