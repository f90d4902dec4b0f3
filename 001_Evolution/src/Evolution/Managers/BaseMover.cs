/*
 * Drives one creature in the zoo. It wanders toward random points inside a bounding collider, can
 * be picked up and dragged with the pointer, and may drop alien DNA currency. Init must run before
 * Start, because Start reads Model to register a zoo copy in ZooController.playerCreatures, and
 * OnDestroy removes it again. Update advances the move and DNA timers each frame and picks one of
 * four actions: move, retarget, count down a pause, or drop DNA while held. The mouse callbacks
 * share isDragging, pickupPoint and the MousePointer singleton's Drag and ActiveObj, and a release
 * ends by calling the overridable CheckFuse.
 */
using System.Collections;
using Evolution.Enums;
using Evolution.Models;
using UnityEngine;
using Evolution.Managers.JoyStick;
using Evolution.Managers.Zoo;
using Evolution.Plugins;
using Evolution.Tooltip;
using Evolution.Tools.ABTest;
using Evolution.UI.Elements;
using Evolution.UI.IngameScreen;

namespace Evolution.Managers {
  public class BaseMover : MonoBehaviour {
    protected GameController _gameController;

    private BaseCreatureModel model;
    public BaseCreatureModel Model {
      get => model;
      private set => model = value;
    }

    private ZooController controller;
    /// <summary>
    /// Returned by getCPSBoost. It starts at 0, and calculationCPSBoost returns 0 unless a subclass
    /// overrides it.
    /// </summary>
    protected float cacheCPSBoost = 0;
    private Collider2D worldBounds;

    public GameObject alienDnaPrefab;
    public GameObject moveFX;
    public Animator bodyAnimator;
    public float getCPSBoost() {
      return cacheCPSBoost;
    }

    protected virtual float calculationCPSBoost() {
      return 0;
    }
    
    private Vector2 targetPosition;

    public GameObject[] parts;

    /// <summary>
    /// Seconds since the last DNA drop, compared against coinSpawnCooldown. The cooldown starts at
    /// 5 and becomes 20 after each drop.
    /// </summary>
    private float coinSpawnTime;

    private float coinSpawnCooldown;

    private float moveDuration;

    private float pauseMovement;

    private bool isDragging;

    public bool IsDragging {
      get => isDragging;
      set => isDragging = value;
    }

    protected bool toDeath = false;

    /// <summary>
    /// True until the first OnMouseDown, so the first click never reaches the alien
    /// drop-and-destroy path.
    /// </summary>
    private bool firstSpawn = true;
    private Vector2 pickupPoint;

    public void Init(BaseCreatureModel inModel, Collider2D inBound, ZooController inController) {
      this.Model = inModel;
      worldBounds = inBound;
      controller = inController;
    }

    private Vector2 baseScale;
    
    void Start() {
      baseScale = transform.localScale;
      coinSpawnCooldown = 5f;
      // The int overload of Random.Range excludes max, so the first retarget comes after 4 or 5
      // seconds.
      moveDuration = Random.Range(4, 6);

      pauseMovement = 0;

      StartCoroutine(StartDelay());

      ZooController.playerCreatures.Add(Model.ToZooCreatureModel());
    }

    public void Update() {
      // While the pause UI is up, any held drag is released and DNA may still drop once its
      // cooldown is over, and movement stops.
      if (IsUiActive) {
        OnMouseUp();
        if (coinSpawnTime >= coinSpawnCooldown) SpawnDNA();
        return;
      }
      moveDuration -= Time.deltaTime;

      coinSpawnTime += Time.deltaTime;

      if (Skins.count >= Settings.SUPDATE_CHECK_COUNT && toDeath) {
        pauseMovement = 0;
        toDeath = false;
      }

      // Only one branch runs per frame. With no pause pending, the creature moves. With a pause
      // pending and toDeath set, it retargets every frame. With a pause pending and no toDeath,
      // the pause counts down. Only while held does the DNA timer trigger a drop.
      if (!IsDragging && pauseMovement <= 0) {
        if (moveDuration <= 0) {
          SetNewTarget();
        }

        var transform1 = transform;
        Vector2 portalPosRel = targetPosition - (Vector2) transform1.position;

        transform1.Rotate(Vector3.forward,transform1.position.x > targetPosition.x? -0.2f: 0.2f);
        
        // The Lerp factor grows with distance, so with deltaTime 0.02, Speed 1 and 5 units to go,
        // t is 0.1 and the step is 0.5 units. Vector2.Lerp clamps t at 1, so a far target is
        // reached in one frame.
        transform1.position =
          Vector2.Lerp(transform1.position, targetPosition, (Time.deltaTime) * Model.Speed * (portalPosRel).magnitude);
      }
      else if (!IsDragging && toDeath) {
        moveDuration = 0;
        SetNewTarget();
      }
      else if (!IsDragging) {
        pauseMovement -= Time.deltaTime;
      }
      else if (IsDragging && coinSpawnTime >= coinSpawnCooldown) {
        SpawnDNA();
      }
    }

    /// <summary>
    /// Looks the ZooController up through the parent hierarchy on every read.
    /// </summary>
    private bool IsUiActive{
      get{return GetComponentInParent<ZooController>().uiScreenPause.IsActive();}
    }
    
    protected void OnMouseDown() {
      SoundsController.isClick = false;

      TooltipBehaviour.inst.hidePointer();
      TooltipBehaviour.inst.hideInfo();

      if (_gameController != null)
        _gameController.uiCreature?.close();

      // Remembered so that OnMouseDrag can snap back here. A zero point makes OnMouseDrag ignore
      // the drag.
      pickupPoint = transform.position;

      this.moveFX.transform.localScale = baseScale;
      MousePointer._getInstance.Drag = true;
      MousePointer._getInstance.ActiveObj = this;
      
      if (firstSpawn) firstSpawn = false;
      else {
        if (Model.ToCreatureType() == CreatureType.AlienCreature &&
            MainController.getGlobal().freeSkin(Model.EvolutionLevel, BranchType.ascend)) {
          Evolution.Managers.SoundsController.escape();
          SpawnDNA();
          Sound.Play(SoundsController.instance.sfx14);
          
          Destroy(gameObject);
        }
      }

    }

    protected void OnMouseUp() {  
      // Acts only once the left button is up. It restores moveFX to its dropped scale of 10 before
      // CheckFuse lets subclasses react.
      if (MainController.getGlobal() != null && !Input.GetMouseButton(0)) {
        isDragging = false;
        MousePointer._getInstance.Drag = false;
        MousePointer._getInstance.ActiveObj = null;
        this.moveFX.transform.localScale = new Vector2(10, 10);

        CheckFuse();   
      }
    }

    private void SpawnDNA() {
      // No DNA drops during the first two training states.
      if (TrainingController.isTrainState1 || TrainingController.isTrainState0) return;
      
      if (alienDnaPrefab != null && Model.ToCreatureType() == CreatureType.AlienCreature &&
          MainController.getGlobal().freeSkin(Model.EvolutionLevel, BranchType.ascend)) {
        coinSpawnTime = 0;
        coinSpawnCooldown = 20f;
        // The drop's lifetime is limitsCoinsPerSecond / 60 plus the new 20-second cooldown,
        // truncated to int. For example, a limit of 120 gives 22.
        float gravitySettings = MainController.gravity.limitsCoinsPerSecond.Value / 60f;
        int value = MainController.gravity.getCPSValue() * MainController.gravity.buyLevel.ToInt();

        GameObject gameObjectCoin = MainController.getGlobal().pool.spawnAlienDna(transform.position, value);
        gameObjectCoin.GetComponent<CreatureCurrency>()
          .Init(Model.EvolutionLevel, value, (int) (gravitySettings + coinSpawnCooldown));
        gameObjectCoin.GetComponent<CirclePixel>().init(new Vector2(0, 0.2f), 1.5f, 0.005f);
      }
    }

    protected virtual void CheckFuse() {
        return;
    }

    protected void OnMouseDrag() {
      // Dragging is ignored while more than half a second of pause remains.
      if (pauseMovement > 0.5f) {
        return;
      }

      if (pickupPoint == Vector2.zero) {
        return;
      }

      // Leaving the hover area cancels the drag and snaps back to the pickup point once, nudged
      // 0.1 deeper in z.
      if (!MousePointer._getInstance.IsHoverOn) {
        if (isDragging)
          transform.position =
            new Vector3(pickupPoint.x, pickupPoint.y, transform.position.z + 0.1f);
        isDragging = false;
        MousePointer._getInstance.Drag = false;
         this.moveFX.transform.localScale = new Vector2(10, 10);
        return;
      }

      isDragging = true;
      MousePointer._getInstance.Drag = true;

      // The creature follows the pointer, 0.1 deeper in z.
      Vector3 position = MousePointer._getInstance.transform.position;
      position.z += 0.1f;
      transform.position = position;
    }

    public void SetNewTarget() {
      moveDuration = Random.Range(4, 6);
      Bounds bounds = worldBounds.bounds;
      // A random point in the collider's axis-aligned box is pulled onto the collider by
      // ClosestPoint, so the target stays within non-rectangular bounds.
      Vector2 randomPosition = new Vector2(Random.Range(bounds.min.x, bounds.max.x), Random.Range(bounds.min.y, bounds.max.y));
      targetPosition = worldBounds.ClosestPoint(randomPosition);
    }

    public void StopMovement() {
      // Making the current position the target keeps the Lerp still until the next SetNewTarget.
      targetPosition = transform.position;
    }

    private IEnumerator StartDelay() {
      yield return new WaitForSeconds(0.05f);
    }

    private void OnDestroy() {
      ZooController.playerCreatures.Remove(Model.ToZooCreatureModel());
    }
  }
}
