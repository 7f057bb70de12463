using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using OgreDotNet;
using System.Resources;
using Math3D;
/**
 * Класс, создающий окно рендера
 * 
 * */
namespace infodir
{
	/// <summary>
	/// Owns the render root, scene manager, camera rig and ground, builds the folder tree as scene
	/// nodes, and turns mouse input into camera motion or selection.
	/// </summary>
	public class OgreWindow
	{
		/**'
		 * Корень рендера
		 * */
		protected Root mRoot;
		/**
		 * окно приложения
		 * */
		protected RenderWindow mRenderWindow;
		/**
		 * Менеджер сцены
		 * */
		protected SceneManager mSceneManager;
		/**
		 * Камера, из точки обзора которой видна сцена
		 * */
		protected Camera mCamera;
		/**
		 * Узлы, на которых находится камера
		 * 
		 * */
		protected SceneNode mCamNodeA,mCamNodeB,mCamNodeC,mCamNodeD;
		/**
		 * источник света
		 * */
		protected Light mLight;
		protected Light light1;
		/**
		 * Вьюпорт
		 * */
		protected Viewport mViewport;
		/**
		 * Основание дерева (если дерева нет - закрывает тень)
		 * */
		protected Entity mPlane;
		/**
		 * Статичная сущность ствол, используется для дерева, не являющегося
		 * целой ветко
		 * */
		protected Entity stemEnt;
		/**
		 * Переменные состояния камеры, для смещения камеры мышью.
		 * "lockP" - "lockY" - ограничение вращения камеры вертикальной и горизонтальной осями
		 * "selectF" - выделены файлы
		 * "selectD" - выделены каталоги
		 * "camOn" - камера двигается/вращается
		 * Служебные:
		 * "camPoint" - точка нажатия мыши (для определения колличества сдвигов)
		 * "mRayQ" - луч для определения объекта под курсором
		 * "winsize" - размеры окна рендера
		 * "selected" - выделенный объект
		 * "parentFrame" - ссылка на основную форму
		 * */
		protected bool camOn;
		private bool lockP=false, lockY=false,selectF=false,selectD=true;
		private Point camPoint;
		private RaySceneQuery mRayQ;
		private System.Drawing.Size winsize;
		private Entity selected;
		private Form1 parentFrame;
		/**
		 * Счетчики для уникальных имен сущностей и узлов
		 * */
		private int j;
		private int i;
		/**
		 * "alfa" - угол между осью родительской ветки и осью дочерней
		 * "beta" - угол поворота каждой дочерней ветки
		 * "EPSILON" - коэффициент сложности ветви
		 * */
		private float alfa = 55f;
		private float beta = 222.4922f;
		public float EPSILON = 0.25f;
		public Root Root{
			get{return mRoot;}
		}
		public RenderWindow RenderWindow{
			get{return mRenderWindow;}
		}
		public Camera Camera{
			get{return mCamera;}
		}
		/**
		 * @param renderWin - элемент управления в форме
		 * @param parentF - основная форма, нужна лишь для общения с ней (передачи
		 * показания о выделении)
		 * */
		public OgreWindow(Control renderWin, Form1 parentF)
		{
			parentFrame = parentF;
			mRoot = new Root();
			Initialiser.SetupResources ("resources.cfg");
			mRoot.ShowConfigDialog(); 
			winsize = renderWin.ClientSize;
			mRenderWindow = mRoot.Initialise(renderWin);
			renderWin.MouseDown += new MouseEventHandler(ow_MouseDown);
			renderWin.MouseUp += new MouseEventHandler(ow_MouseUp);
			renderWin.MouseMove += new MouseEventHandler(ow_MouseMove);
			// The name "ExampleSMInstance" is looked up again by resetCam, resetScene, phiball and
			// dtree, so it must stay the same everywhere.
			mSceneManager = mRoot.CreateSceneManager((ushort)SceneType.ST_GENERIC, "ExampleSMInstance");
			mSceneManager.SetAmbientLight(System.Drawing.Color.LightGray);
			mCamera = mSceneManager.CreateCamera("MainCamera");
			mCamera.NearClipDistance = 1.0f;
			//создание узлов, для позиционирования камеры и наклона/поворота без "геометрии глаза"
			mCamNodeA = mSceneManager.RootSceneNode.CreateChildSceneNode("Camera A Node");
			mCamNodeB = mCamNodeA.CreateChildSceneNode("Camera B Node");
			mCamNodeC = mCamNodeB.CreateChildSceneNode("Camera C Node");
			mCamNodeC.Pitch(-30);
			mCamNodeD = mCamNodeC.CreateChildSceneNode("Camera D Node");
			mCamNodeD.Translate(new Vector3(0,0,30));
			
			//создание источника света
			mLight = mSceneManager.CreateLight("MainLight");
			mLight.SetCastShadows(true);
			mLight.Position = new Vector3 (10.0f, 10.0f, 10.0f);
			mLight.SetDirection (Vector3.Zero);
			SceneNode mLightNode = mSceneManager.RootSceneNode.CreateChildSceneNode("Light");
			mLightNode.AttachObject (mLight);
			//параметры прикрепления камеры к узлу
			mCamNodeD.AttachObject(mCamera);
			// The camera looks back at C's position, so it orbits C whatever the pitch of C or the
			// yaw of B.
			mCamera.LookAt = mCamNodeC.GetPosition();
			mViewport = mRenderWindow.AddViewport(mCamera);
			mViewport.BackgroundColor = System.Drawing.Color.AntiqueWhite;
			// Cast to float before dividing so the aspect ratio is not cut by integer division.
			mCamera.AspectRatio = (float)mViewport.ActualWidth / (float)mViewport.ActualHeight;
			//загрузка текстурных ресурсов
			TextureManager.Instance.SetDefaultNumMipmaps(5);
			// Must run after the resource setup above and before any mesh is loaded or any
			// material is set.
			ResourceGroupManager.getSingleton().initialiseAllResourceGroups();
			mSceneManager.AmbientLightColor = System.Drawing.Color.DarkGray;
			mSceneManager.SetShadowTechnique (ShadowTechnique.SHADOWTYPE_STENCIL_MODULATIVE);
			//Создание основания (если дерево бедное по размерам - основание будет резко обрезано, сделано для тени)
			Plane plane1 = new Plane(Vector3.UnitY, 0);
			// resetScene removes the mesh "ground" before it creates it again under the same name.
			MeshManager.GetSingleton().CreatePlane("ground", ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME, 
			                                       plane1, 1500, 1500, 20, 20, true, 1, 5, 5, Vector3.UnitZ);
			mPlane = mSceneManager.CreateEntity("GroundEntity", "ground");
			mPlane.SetMaterialName("diffuse_green");
			mSceneManager.GetRootSceneNode().CreateChildSceneNode().AttachObject(mPlane);
			mPlane.SetCastShadows(false);
			//создание направленного луча для выделения объектов
			mRayQ = mSceneManager.CreateRayQuery(new Ray());
			//загрузка моделей уровней детализации
			MeshPtr cylinderMesh = MeshManager.GetSingleton().Load("cylinder.mesh", 
			                                                ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME);
			MeshPtr sphereMesh = MeshManager.GetSingleton().Load("sphere.mesh", 
		                                                  ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME);
			MeshPtr coneMesh = MeshManager.GetSingleton().Load("cone.mesh", 
			                                                ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME);
			// Manual LOD levels are separate meshes with their own materials, so every place that
			// recolors an entity also walks getManualLodLevel.
			sphereMesh.Get().CreateManualLodLevel(15.0f, "sphere_lod1.mesh");
			sphereMesh.Get().CreateManualLodLevel(30.0f, "sphere_lod2.mesh");
 			cylinderMesh.Get().CreateManualLodLevel(10.0f, "cylinder_lod1.mesh");
 			// Both cylinder distances point to the same LOD mesh, so the cylinder has only one
 			// simplified look.
 			cylinderMesh.Get().CreateManualLodLevel(20.0f, "cylinder_lod1.mesh");
 			coneMesh.Get().CreateManualLodLevel(5.0f, "cone_lod1.mesh");
 			coneMesh.Get().CreateManualLodLevel(10.0f, "cone_lod2.mesh");
 			//добавление неба
			mSceneManager.SetSkyBox(true, "skybox/Sahara", 100f, false);
		}
		/**
		 * Методы, обслуживающие вращение камеры ограничением осей
		 * 
		 * */
		public void LockPitch(){
			lockP = true;
			lockY = false;
		}
		public void LockYaw(){
			lockP = false;
			lockY = true;
		}
		public void UnlockCam(){
			lockP = false;
			lockY = false;
		}
		/**
		 * Методы переключения режима "выделения" из одного режима выделения в другой
		 * 
		 * */
		public void SelectFiles(){
			selectD=false;
			selectF=true;
			unselect_all();
		}
		public void SelectDirectories(){
			selectD=true;
			selectF=false;
			unselect_all();
		}
		/**
		 * Метод сброса положения камеры
		 * 
		 * */
		public void resetCam(){
			// Removing "Camera A Node" destroys B, C and D under it, which frees the names so they
			// can be created again.
			mRoot.GetSceneManager("ExampleSMInstance").GetRootSceneNode().RemoveAndDestroyChild ("Camera A Node");
			mCamNodeA = mSceneManager.RootSceneNode.CreateChildSceneNode("Camera A Node");
			mCamNodeB = mCamNodeA.CreateChildSceneNode("Camera B Node");
			mCamNodeC = mCamNodeB.CreateChildSceneNode("Camera C Node");
			mCamNodeC.Pitch(-30);
			mCamNodeD = mCamNodeC.CreateChildSceneNode("Camera D Node");
			mCamNodeD.Translate(new Vector3(0,0,30));
			mCamNodeD.AttachObject(mCamera);
			// resetScene put the light on the old D node; destroying that node detached it.
			if (!mLight.IsAttached())
				mCamNodeD.AttachObject(mLight);
			mCamera.LookAt = mCamNodeC.GetPosition();
		}
		/**
		 * Метод сброса сцены (удаления всего визуального)
		 * */
		public void resetScene(){
			//При первом запуске метод удаления сцены выдаст ошибку
			//т.к. сзна просто не существует
			// The selected entity is destroyed below, so the selection goes first.
			unselect_all();
			try{
				// The exception is swallowed, so the nodes below are always rebuilt even when the
				// removal fails.
				mRoot.GetSceneManager("ExampleSMInstance").GetRootSceneNode().RemoveAndDestroyAllChildren();
				mRoot.GetSceneManager("ExampleSMInstance").DestroyAllEntities();
			}catch(Exception e){
				//просто игнорим.
			}
			//создание и настройка узлов
			mCamNodeA = mSceneManager.RootSceneNode.CreateChildSceneNode("Camera A Node");
			mCamNodeB = mCamNodeA.CreateChildSceneNode("Camera B Node");
			mCamNodeC = mCamNodeB.CreateChildSceneNode("Camera C Node");
			mCamNodeC.Pitch(-30);
			mCamNodeD = mCamNodeC.CreateChildSceneNode("Camera D Node");
			mCamNodeD.Translate(new Vector3(0,0,30));
			mCamNodeD.AttachObject(mCamera);
			mCamNodeD.AttachObject(mLight);
			mCamera.LookAt = mCamNodeC.GetPosition();
			//создание основания
			Plane plane1 = new Plane(Vector3.UnitY, 0);
			MeshManager.GetSingleton().Remove("ground");
			MeshManager.GetSingleton().CreatePlane("ground", ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME, 
			                                       plane1, 1500, 1500, 20, 20, true, 1, 5, 5, Vector3.UnitZ);
			mPlane = mSceneManager.CreateEntity("GroundEntity", "ground");
			mPlane.SetMaterialName("diffuse_green");
			mSceneManager.GetRootSceneNode().CreateChildSceneNode().AttachObject(mPlane);
			mSceneManager.SetSkyBox(true,"skybox/Sahara",100.0f,false);
		}
		/**
		 * Метод создания фруктов (узлов без дочерних узлов и занимающих, как правило,
		 * один слой.
		 * @param d - ссылка на каталог
		 * @param bot // верхняя и нижняя долей, которые необходимо
		 * @param top  // разместить в выделенном месте
		 * @param sn - узел, из которого выходит родительская ветка
		 * */
		public void phiball(i_dir d, float bot, float top, SceneNode sn){
			List<i_file> files = d.get_fl;
			// The list from the folder is sorted in place, so the folder's file order changes as a
			// side effect.
			files.Sort((f1,f2) => f1.getSize().CompareTo(f2.getSize()));
			files.Reverse ();
			float totalsize=0;
			Entity ball;
			//для дерева
			Quaternion axis;
			Vector3 vec, newvec,pos;
			float scale,c,divider;
			Quaternion direct;
			SceneNode ballNode;
			float ANGLE = 5;
			SceneNode BallNodes = sn.CreateChildSceneNode();
			SceneNode newNode = sn.CreateChildSceneNode();
			//создание центрального объекта
			Entity sphere = mRoot.GetSceneManager("ExampleSMInstance").CreateEntity("ball"+d.get_name,"sphere.mesh");
			sphere.SetMaterialName("diffuse_green");
			for(uint i=0;i<sphere.getNumManualLodLevels();i++){
				sphere.getManualLodLevel(i).SetMaterialName("diffuse_green");
			}
			//задание изначального вращения обв. вектора дочерних объектов
			axis = Quaternion.FromAngleAxis(ANGLE,Vector3.UnitZ);
			float yleft = top;//initial vertical coordinate of next BallNode
			foreach(i_file e in files){
				totalsize += e.getSize();
			}
			// Sizes are whole bytes, so only a folder of empty files changes here: each of them gets
			// the share 0 that an empty file gets beside others. If files is empty the loop never runs.
			totalsize = Math.Max(totalsize, 1);
			foreach (i_file fil in files) {
				vec = Vector3.UnitY;
				// yleft must stay in [-1, 1], or the square root gets a negative value and gives
				// NaN.
				pos = new Vector3(0,(float)Math.Sqrt(1-Math.Pow(yleft,2)),yleft);
				// For example a file holding 25% of the total gives scale 0.5, c ≈ 1.118 and
				// divider ≈ 0.894.
				scale = (float)Math.Sqrt(fil.getSize ()/totalsize);
				c = (float)Math.Sqrt(Math.Pow(scale,2)+1);
				divider = 1.0f / c;
				//purpose of these three lines is to create one-meter-high sphere and then transform it into inscribed region
				pos.Normalize();
				pos*=divider;
				BallNodes.SetPosition(pos);
				//creation of BallNode per se
				ball = mRoot.GetSceneManager("ExampleSMInstance").CreateEntity(fil.get_name+j++,
				                                                        "cone.mesh");
				ball.SetMaterialName ("diffuse_blue");
				for(uint i=0;i<ball.getNumManualLodLevels();i++){
					ball.getManualLodLevel(i).SetMaterialName("diffuse_blue");
				}
				ballNode = BallNodes.CreateChildSceneNode (fil.get_name + j++);
				ballNode.AttachObject (ball);
				pos = Matrix3.Multiply(pos,axis.ToRotationMatrix());
				direct = vec.GetRotationTo(pos);
				ballNode.Scale (2 * scale / c, c - divider, 2 * scale / c);
				ballNode.Rotate (direct);
				pos.Normalize();
				pos*=divider;
				ballNode.Translate(pos);
				axis = Quaternion.Multiply(axis,axis);
				//next BallNode has size equal to its percentage of summary file directory size
				float nextsize = (top - bot) * fil.getSize() / totalsize;
				yleft -= nextsize;
			}
			BallNodes.AttachObject(sphere);
			BallNodes.Pitch (-90);
			BallNodes.Translate (new Vector3 (0, 2.9f, 0));
		}
		/**
		 * Метод образования ветки
		 * @param d - каталог конкретной ветки
		 * @param rotY - кол-во вращений по оси Y
		 * @param rotZ - кол-во вращений по оси Z
		 * @param scale - вычисленный коэффициент объема ветви
		 * @param translate - высота стволика (2f по умолчанию)
		 * @param e - "сложность" ветки. 0 - в методе будет вычислена. 
		 * */
		public void dtree(i_dir d, float rotY, float rotZ, float scale, float translate,
		                  SceneNode sn, float e){
			// The total is read before the split below lowers d.Size, so both child ratios use the
			// size from before the split.
			float totalSize = d.Size;
			float f1,f2,eps;
			i_dir dirmax = null;
			i_dir dirmin;
			bool terminal = true;
			//создание ствола, если он не является производящей ветви
			if (e <= 0) {
				stemEnt = mRoot.GetSceneManager ("ExampleSMInstance").CreateEntity ("dir" + d.get_name + "$" + i++,
				                                                            "cylinder.mesh");
				stemEnt.SetCastShadows (true);
				stemEnt.SetMaterialName ("diffuse_yellow");
				for(uint lod=0;lod<stemEnt.getNumManualLodLevels();lod++){
					stemEnt.getManualLodLevel(lod).SetMaterialName("diffuse_yellow");
				}
				sn.AttachObject (stemEnt);
				sn.Scale (scale, scale, scale);
				sn.Roll (rotZ);
				sn.Yaw (rotY);
				sn.Translate (new Vector3 (0, translate, 0));
				//вычисление коэффициента сложности ветви и вложенных в нее
				eps = EPSILON*totalSize;
			}else{
				eps = e;
				sn.Yaw(rotY);
				terminal = false;
			}	
			if (d.get_dl.Count != 0) {
				//создание А-ветви и Б-ветви. А-ветвь - максимального размера среди
				//этой ветви. размер Б ветви = размеру ветви - размеру А-ветви
				foreach(i_dir e1 in d.get_dl){
					dirmax=e1;
					d.get_dl.Remove(e1);
					d.Size = d.Size - e1.Size;
					break;
				}
				dirmin = d;
				//расчет динамических коэффициентов
				f1 = dirmax.Size;
				f2 = dirmin.Size;
				// As in phiball, parts of a folder that holds no bytes get the share 0.
				totalSize = Math.Max(totalSize, 1);
				//вызов рекурсии для каждой ("сверх-маленьких" объектов не существует,
				//а для "сверх-больших" будет недостаточно памяти, т.к. под них
				//генерируются ветви.
				SceneNode snChild = sn.CreateChildSceneNode ();
				SceneNode snChild2 = sn.CreateChildSceneNode ();
				// The child branch bends away in proportion to the other part's share, so the
				// larger part bends less.
				dtree (dirmax, beta, alfa * (f2 / totalSize), 
				       (float)Math.Sqrt(f1/totalSize), 2,snChild,0);
				// The rest is passed with e = eps - f1; if that reaches 0 or below, it gets its
				// own stem in the next call.
				dtree (dirmin, beta, -alfa * (f1 / totalSize), 
				       (float)Math.Sqrt (f2 / totalSize), 2, snChild2, eps - f1);
			} else {
				//генерация фруктов для листовой ветви
				if(terminal){
					phiball (d, 0.0f, 1.0f, sn.CreateChildSceneNode());
				}
			}
		}
		/**
		 * Слушатель, определящий нажатия мыши над окном рендера
		 * */
		private void ow_MouseDown(object sender, MouseEventArgs e){
			if (e.Button == MouseButtons.Right ||
			    e.Button == MouseButtons.Middle) {
				camOn = true;
				camPoint = new Point (e.X, e.Y);
			}
		}
		private void ow_MouseUp(object sender, MouseEventArgs e){
			if (e.Button == MouseButtons.Right ||
			    e.Button == MouseButtons.Middle) {
				camOn = false;
			}
			if (e.Button == MouseButtons.Left) {
				if((selectF||selectD)){
					// Uses the window size stored at startup, so picks drift if the control is
					// resized later.
					Ray ray = mCamera.GetCameraToViewportRay
						((float)e.X/(float)winsize.Width,(float)e.Y/(float)winsize.Height);
					mRayQ.setRay (ray);
					mRayQ.setSortByDistance(true);
					RaySceneQueryResult result = mRayQ.execute();
					RaySceneQueryResult.RaySceneQueryResultEnumerator itr = result.GetEnumerator();
				
					while(itr.MoveNext()){
						if(itr.Current.movable !=null){
							if(itr.Current.movable.GetName().StartsWith("dir")&&
							   selectD){
								if(selected!=null){
									selected.SetMaterialName("diffuse_yellow");
									for(uint i=0;i<selected.getNumManualLodLevels();i++){
										selected.getManualLodLevel(i).SetMaterialName("diffuse_yellow");
									}
								}
								selected = mSceneManager.GetEntity(
									itr.Current.movable.GetName());
								// Drops only the leading "dir" that dtree put before the path.
								string dirname = itr.Current.movable.GetName().Substring(3);
								// Cuts at the last '$', which drops the counter that dtree added.
								dirname = dirname.Remove(dirname.LastIndexOf('$'));
								parentFrame.SetSelection(dirname);
								selected.SetMaterialName("selected_dir");
								for(uint i=0;i<selected.getNumManualLodLevels();i++){
									selected.getManualLodLevel(i).SetMaterialName("selected_dir");
								}
								break;
							}else{
								if(itr.Current.movable.GetName().StartsWith("ball")&&
								   selectF){
									if(selected!=null){
										selected.SetMaterialName("diffuse_green");
										for(uint i=0;i<selected.getNumManualLodLevels();i++){
											selected.getManualLodLevel(i).SetMaterialName("diffuse_green");
										}
									}
									selected=mSceneManager.GetEntity
										(itr.Current.movable.GetName());
									parentFrame.SetSelection(
										itr.Current.movable.GetName().Substring(4));
									selected.SetMaterialName("selected_fruit");
									for(uint i=0;i<selected.getNumManualLodLevels();i++){
										selected.getManualLodLevel(i).SetMaterialName("selected_fruit");
									}
									break;
								}
							}
						}
					}
				}
			}
		}
		public void unselect_all(){
			if (selected!=null) {
				// Restores the color by prefix: stems return to yellow and everything else returns
				// to green.
				if (selected.GetName().StartsWith("dir")) {
					selected.SetMaterialName("diffuse_yellow");
					for (uint i = 0; i < selected.getNumManualLodLevels(); i++) {
						selected.getManualLodLevel(i).SetMaterialName("diffuse_yellow");
					}
				} else {
					selected.SetMaterialName("diffuse_green");
					for (uint i = 0; i < selected.getNumManualLodLevels(); i++) {
						selected.getManualLodLevel(i).SetMaterialName("diffuse_green");
					}
				}
			}
			selected = null;
			parentFrame.SetSelection("none");
		}
		/**
		 * Слушатель, определяющий смещение мыши над окном рендера
		 * */
		private void ow_MouseMove(object sender, MouseEventArgs e){
			if (camOn && e.Button == MouseButtons.Right) {
				// camPoint becomes the change since the last event (previous minus current), then
				// is set to the current position.
				camPoint.X -= e.X;
				camPoint.Y -= e.Y;
				Degree degX,degY;
				// Each pixel of mouse movement turns the camera by 0.2 degrees.
				degX = new Degree (camPoint.X * 0.2f);
				degY = new Degree (camPoint.Y * 0.2f);
				if(!lockP)
					mCamNodeC.Pitch (new Radian (degY));
				if(!lockY)
					mCamNodeB.Yaw (new Radian (degX));
				camPoint.X = e.X;
				camPoint.Y = e.Y;
			}else{
				if(camOn && e.Button == MouseButtons.Middle){
					camPoint.Y -= e.Y;
					// Zooms by moving D along its local Z; nothing limits the distance, so it can
					// pass through the pivot.
					mCamNodeD.Translate(new Vector3 (0,0,camPoint.Y * 0.2f));
					camPoint.Y = e.Y;
				}
			}
		}
	}
}
