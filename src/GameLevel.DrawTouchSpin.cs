/*
 * Draws every game screen from one Draw entry point, which picks sub-draws by GameState.stateGame
 * and FazaState.state, and turns touches into button hits and wheel drags. Several draw methods
 * also store layout results in fields as they paint, such as buttonWybGracz, worldButtonGo,
 * worldButtonBack and buttonAnuluj1, so those fields hold the layout of the latest drawn frame.
 * TouchSelect tests rectangles against touchCollection and, when isDrawTabArea is set, gathers the
 * rectangles it missed into drawTapArea, which Draw paints and empties at the end of the frame.
 * Krecenie collects rightward drag samples to rotate the wheel and, on release, turns the last
 * step into the kreciol spin value.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using System.Text.Json;
using static OkraglaFortuna.Tools;

namespace OkraglaFortuna
{
partial class GameLevel : Microsoft.Xna.Framework.DrawableGameComponent
{

/// <summary>
/// Lays out four vertical slots: one per entry in telefonGracze with frame, avatar and name, then
/// empty frames up to four; pos indexes imageWybGracz and buttonWybGracz across both loops.
/// </summary>
void DrawWyborGracza(SpriteBatch spriteBatch,SpriteRender spriteRender)
{

	float skala=1.5f;
	float posy;
	float skala2;

	// posy is in layout units and is multiplied by skala; each slot adds 178, so slot 1 is centred
	// at (99+178)*1.5 = 415.5.
	posy=99;

	float startX;


	startX=maxWidth/2;

	int pos;
	pos=0;

	for(int slot=0;slot<telefonGracze.Count;slot++)
	{

		imageWybGracz[pos]=new Vector2(startX,posy*skala)*Settings.ScreenScale+Settings.ScreenCenterVector;

		// The hit square is 160*skala wide, offset 80*skala left and 79*skala up from the slot
		// centre; with skala 1.5 and ScreenScale 1 it is 240x240, starting at startX-120 and
		// posy*1.5-118.5.
		Vector2 p1=new Vector2(startX-(80f*skala),posy*skala-(79*skala))*Settings.ScreenScale+Settings.ScreenCenterVector;
		float s=(160*Settings.ScreenScale)*skala;
		buttonWybGracz[pos]=new Rectangle((int)p1.X,(int)p1.Y,(int)s,(int)s);

		spriteRender.DrawScale(buttonsTex.Sprite("btw1"),//ramka avataru gracza
							imageWybGracz[pos],
							new Vector2(Settings.ScreenScale*skala,Settings.ScreenScale*skala),
							Color.White,
							0f,
							SpriteEffects.None);




		// telefonGracze is a non-generic list, so each entry is cast to Gracz.
		Gracz g=(Gracz)telefonGracze[slot];

		string spr;
		// The avatar sprite name is "mm" or "ww" by g.mezczyzna, followed by g.kt; a female with
		// kt 3 gives "ww3".
		spr="mm";
		if(g.mezczyzna==false)
		{
			spr="ww";
		}
		spr+=g.kt.ToString();

		spriteRender.DrawScale(avatarsTex.Sprite(spr),//avatar gracza
							imageWybGracz[pos],
							new Vector2(Settings.ScreenScale*skala,Settings.ScreenScale*skala),
							Color.White,
							0f,
							SpriteEffects.None);





		spriteRender.DrawScale(keyboardTex.Sprite("p1"),//tafelka z imieniem
							new Vector2(startX,posy*skala+(47*skala))*Settings.ScreenScale+Settings.ScreenCenterVector,
							new Vector2(Settings.ScreenScale*skala,Settings.ScreenScale*skala),
							Color.White,
							0f,
							SpriteEffects.None);


		skala2=0.4f;//tekst imienia gracza

		Vector2 posImie=new Vector2(startX,posy*skala+(51f*skala));

		// The width is measured at skala2 in layout units and the shift happens before ScreenScale
		// is applied; the text is drawn at ScreenScale*skala2, so the name stays centred on startX
		// at any screen scale.
		float szerokoscImieniaTxt=latoFontBold.MeasureString(g.imie).X*skala2;

		posImie.X-=szerokoscImieniaTxt/2;

		
		spriteBatch.DrawString(latoFontBold,
						g.imie,
					posImie*Settings.ScreenScale+Settings.ScreenCenterVector,
					Color.White,
					0,
					new Vector2(0,0),
					Settings.ScreenScale*skala2,
					SpriteEffects.None,
					1f);



		posy+=178;
		pos++;
	}


	//************

	for(int slot=telefonGracze.Count;slot<4;slot++)
	{

		// Empty slots use the btw2 frame but the same geometry and hit rectangle as filled ones.
		imageWybGracz[pos]=new Vector2(maxWidth/2,posy*skala)*Settings.ScreenScale+Settings.ScreenCenterVector;

		Vector2 p1=new Vector2(startX-(80f*skala),posy*skala-(79*skala))*Settings.ScreenScale+Settings.ScreenCenterVector;
		float s=(160*Settings.ScreenScale)*skala;
		buttonWybGracz[pos]=new Rectangle((int)p1.X,(int)p1.Y,(int)s,(int)s);

		spriteRender.DrawScale(buttonsTex.Sprite("btw2"),//ramka avataru gracza
							imageWybGracz[pos],
							new Vector2(Settings.ScreenScale*skala,Settings.ScreenScale*skala),
							Color.White,
							0f,
							SpriteEffects.None);


		posy+=178;
		pos++;
	}



	//gotowe
	float offsetY;
	// With four slots in total, posy is now 99+4*178 = 811, so this button sits at 1298 before
	// scaling; buttonAnuluj1 is assigned again below, so afterwards the field holds the lower
	// button's position.
	offsetY=487;
			buttonAnuluj1=new Vector2(257.0f,posy+offsetY)*Settings.ScreenScale+Settings.ScreenCenterVector;
			spriteRender.DrawScale(keyboardTex.Sprite("bk5"),
							buttonAnuluj1,
							new Vector2(Settings.ScreenScale*2,Settings.ScreenScale*2),
							Color.White,
							0f,
							SpriteEffects.None);

	Color col;
	col=Color.White;
	// With fewer than two players the forward button is tinted to (110,110,110,110), which draws
	// it dimmed.
	if(telefonGracze.Count<2)
	{
		int c=110;c=MathHelper.Clamp(c,0,255);
		col=new Color(c,c,c,c);
	}

	// posy is reset to just above the bottom edge for the forward button and its label.
	posy=maxHeight-46;
			buttonAnuluj1=new Vector2(257.0f,posy)*Settings.ScreenScale+Settings.ScreenCenterVector;
			spriteRender.DrawScale(keyboardTex.Sprite("bk5"),
							buttonAnuluj1,
							new Vector2(Settings.ScreenScale*2,Settings.ScreenScale*2),
							col,
							0f,
							SpriteEffects.None);



	string txt;
	txt=lng_gameroom_forward_button;
	// pos2 is the top-left of a box the size of the unscaled bk5 sprite, centred on maxWidth/2;
	// txtPos adds half the sprite size and subtracts half the text size to centre the label in
	// that box.
	Vector2 pos2=new Vector2(maxWidth/2-keyboardTex.Sprite("bk5").Size.X/2,posy+(12));

	skala2=0.4f;
	Vector2 bk5Size,txtSize,txtPos;
	bk5Size=keyboardTex.Sprite("bk5").Size;
	txtSize=new Vector2(latoFontBold.MeasureString(txt).X,latoFontBold.MeasureString(txt).Y)*skala2;
	txtPos=pos2+new Vector2(bk5Size.X/2-(txtSize.X/2),bk5Size.Y/2-(txtSize.Y/2));
	spriteBatch.DrawString(latoFontBold,
						txt,
					txtPos*Settings.ScreenScale+Settings.ScreenCenterVector,
					Color.White,
					0,
					new Vector2(0,0),
					skala2*Settings.ScreenScale,
					SpriteEffects.None,
					1f);


}

/// <summary>
/// Draws the world map with 27 cities whose px/py coordinates are in a map space 622 units wide.
/// </summary>
void DrawWorld(SpriteBatch spriteBatch,SpriteRender spriteRender)
{
	//*******
	int[] px={132,317,474,369,174,433,301,180,491,394,	201,144,424,274,93,265,462,313,220,54,242,444,249,335,433,290,153};
	int[] py={1920,1894,1836,1748,1711,1616,1485,1349,1285,1161, 1207,1055,1022,961,941,853,799,763,687,670,586,531,454,348,251,234,166};

	//*******

	float skala=base.GraphicsDevice.Viewport.Width/622.0f;

	// Scrolls so the current city (sLevel) sits at mid-screen; for example py 166, skala 1 and
	// height 800 give -166+400 = 234, which is clamped to 0 so the map top never drops below the
	// screen top.
	worldPosY=py[heroAttr.sLevel]*skala*-1+base.GraphicsDevice.Viewport.Height/2f;
	if(worldPosY>0)
	{
		worldPosY=0;
	}


	// For sLevel below 9 the scroll is replaced by worldMaxPosY; sLevel must stay within 0..26 to
	// index py.
	if(heroAttr.sLevel<9)
	{
		worldPosY=worldMaxPosY;
	}


	spriteRender.DrawScale(worldTex.Sprite("world1"),//mapa świata
						new Vector2(0,worldPosY),
						new Vector2(skala,skala),
						Color.White,
						0f,
						SpriteEffects.None);


	// Later cities get the locked icon, the current one gets two icons and the Go rectangle, and
	// earlier ones get the done icon shifted 10*skala up and left.
	for(int city=0;city<27;city++)
	{
		if(city>heroAttr.sLevel)
		{
			spriteRender.DrawScale(worldTex.Sprite("world2"),//ikonki zablokowane
							new Vector2(px[city]*skala,py[city]*skala+worldPosY),
							new Vector2(skala,skala),
							Color.White,
							0f,
							SpriteEffects.None);
		}

		if(city==heroAttr.sLevel)
		{
			spriteRender.DrawScale(worldTex.Sprite("world7"),//ikonka spryciarza
							new Vector2(px[city]*skala,py[city]*skala+worldPosY),	
							new Vector2(skala,skala),
							Color.White,
							0f,
							SpriteEffects.None);
			
		
			spriteRender.DrawScale(worldTex.Sprite("world5"),//ikonka start poziomu 
							new Vector2(px[city]*skala,py[city]*skala+worldPosY-50*skala),
							new Vector2(skala,skala),
							Color.White,
							0f,
							SpriteEffects.None);

			
			// worldButtonGo is set only when some city equals sLevel; it spans 76x56 scaled units
			// from the city point.
			worldButtonGo=new Rectangle((int)(px[city]*skala),(int)(py[city]*skala+worldPosY),(int)(76*skala),(int)(56*skala));

		}

		if(city<heroAttr.sLevel)
		{
			spriteRender.DrawScale(worldTex.Sprite("world8"),//ikonki wykonane
							new Vector2(px[city]*skala-10*skala,py[city]*skala+worldPosY-10*skala),
							new Vector2(skala,skala),
							Color.White,
							0f,
							SpriteEffects.None);
		}

		float cityScale=0.45f;
		// Names are indexed by city + level*27, so each level has its own 27 names; level 1 city 0
		// reads index 27.
		Vector2 rozmiarNaz=new Vector2(latoFontBold.MeasureString(lng_world_city[city+heroAttr.level*27]).X*skala*cityScale,0);
		Vector2 pos=new Vector2(px[city]*skala+38*skala,py[city]*skala+worldPosY+50*skala);
		pos.X-=rozmiarNaz.X/2;
		

		// Four black copies offset by 2 screen pixels diagonally, then a white copy on top, form
		// an outline; the offsets are not scaled by skala.
		spriteBatch.DrawString(latoFontBold,lng_world_city[city+heroAttr.level*27],
							pos+new Vector2(-2,-2),Color.Black,0,new Vector2(0,0),
							skala*cityScale,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world_city[city+heroAttr.level*27],
							pos+new Vector2(2,2),Color.Black,0,new Vector2(0,0),
							skala*cityScale,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world_city[city+heroAttr.level*27],
							pos+new Vector2(2,-2),Color.Black,0,new Vector2(0,0),
							skala*cityScale,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world_city[city+heroAttr.level*27],
							pos+new Vector2(-2,2),Color.Black,0,new Vector2(0,0),
							skala*cityScale,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world_city[city+heroAttr.level*27],
							pos,Color.White,0,new Vector2(0,0),
							skala*cityScale,SpriteEffects.None,1f);


	}

	// world6 is drawn after the icons and names, so it covers them.
	spriteRender.DrawScale(worldTex.Sprite("world6"),//screen + cień
						new Vector2(0,0),
						new Vector2(skala,skala),
						Color.White,
						0f,
						SpriteEffects.None);


	//************
	float szer;
	float wys;
	
	szer=118*skala;
	wys=137*skala;

	// The back button is the top-left 118x137 area, scaled like the map.
	worldButtonBack=new Rectangle(0,0,(int)szer,(int)wys);


	//****

	float skala2;
	skala2=0.7f;
	// The title is centred horizontally, and its y includes worldPosY, so it scrolls with the map.
	Vector2 rozmiarKat=new Vector2(latoFontBold.MeasureString(lng_world+" "+heroAttr.wLevel.ToString()).X*skala*skala2,0);//rozmiar tekstu
	Vector2 pos2=new Vector2(base.GraphicsDevice.Viewport.Width/2f,30f*skala+worldPosY);
	pos2.X-=(rozmiarKat.X/2);




		// Colours are reversed from the city names: a white outline under black text.
		spriteBatch.DrawString(latoFontBold,lng_world+" "+heroAttr.wLevel.ToString(),
							pos2+new Vector2(-2,-2),Color.White,0,new Vector2(0,0),
							skala*skala2,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world+" "+heroAttr.wLevel.ToString(),
							pos2+new Vector2(2,2),Color.White,0,new Vector2(0,0),
							skala*skala2,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world+" "+heroAttr.wLevel.ToString(),
							pos2+new Vector2(2,-2),Color.White,0,new Vector2(0,0),
							skala*skala2,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world+" "+heroAttr.wLevel.ToString(),
							pos2+new Vector2(-2,2),Color.White,0,new Vector2(0,0),
							skala*skala2,SpriteEffects.None,1f);

		spriteBatch.DrawString(latoFontBold,lng_world+" "+heroAttr.wLevel.ToString(),
							pos2,Color.Black,0,new Vector2(0,0),
							skala*skala2,SpriteEffects.None,1f);

}



/// <summary>
/// Prints the slot from KtoryWynik, whellRotate and that slot's slotKasa; the "#.##" format prints
/// nothing for a rotation of exactly 0.
/// </summary>
void DrawTest(SpriteBatch spriteBatch)
{

	int slot=KtoryWynik();


	DrawString(spriteBatch,
				new Vector2(0,0), 
				slot.ToString(),
				Color.White,
				0.5f,0,true);

	DrawString(spriteBatch,
				new Vector2(400,0), 
				whellRotate.ToString("#.##"),
				Color.White,
				0.5f,0,true);

	DrawString(spriteBatch,
				new Vector2(200,0), 
				slotKasa[slot].ToString(),
				Color.White,
				0.5f,0,true);

}

/// <summary>
/// Everything is drawn between one Begin and End, so later calls paint over earlier ones and the
/// confirmation dialogs near the end cover the screens.
/// </summary>
public void Draw(SpriteBatch spriteBatch,SpriteRender spriteRender,GameTime gameTime)
{

	GraphicsDevice.Clear(Color.Black);


	spriteBatch.Begin();

	Vector2 center=new Vector2(base.GraphicsDevice.Viewport.Width/2f,base.GraphicsDevice.Viewport.Height/2f);
	//****

	if(823*Settings.ScreenScale<maxWidth)//high-dpi monitory
	{
			spriteRender.Draw(backgroundTex.Sprite("bg"),//tło gry
							center,
							Color.White,
							0f,
							Settings.ScreenScaleWidth,
							SpriteEffects.None);
	}
	else
	{
			spriteRender.Draw(backgroundTex.Sprite("bg"),//tło gry
							center,
							Color.White,
							0f,
							Settings.ScreenScaleHeight,
							SpriteEffects.None);
	}


	//*********

	if(GameState.stateGame==GameState.StateGame.Turniej)
	{
		DrawAvatars(spriteBatch,spriteRender);

		// Outside the solution phase the table gets (-1,-1) as its position; in Rozwiazanie it
		// gets GetPosTable().
		if(FazaState.state!=FazaState.State.Rozwiazanie)
		{	
			DrawTable(spriteBatch, spriteRender,380f,ukrHaslo,pytanieText,new Vector2(-1,-1));
		}
		else
		{
			DrawTable(spriteBatch, spriteRender,380f,ukrHaslo,pytanieText,GetPosTable());
		}
	}

	//********

	if(GameState.stateGame==GameState.StateGame.Turniej)
	{
		// The action choice stays visible while the wheel slides in.
		if((FazaState.state==FazaState.State.WyborAkcji)||//wybór akcji "kreciol/hasło"
			(FazaState.state==FazaState.State.WjazdKreciola))//animacja wjazdu kreciola
		{
			DrawWybor(spriteBatch,spriteRender);
		}

		if(FazaState.state==FazaState.State.Spolgloska)//typowanie spolgłoski
		{
			DrawKeyboard(spriteBatch, spriteRender,"","",tmpKtKlaw);
		}



		
		if(FazaState.state==FazaState.State.ZjazdKreciola)//zjazd kreciola
		{
			DrawKeyboard(spriteBatch, spriteRender,"","",1);

			
		}	

		// Krecenie clears cWyswietlicWynik1 when a spin starts, so the letter result disappears
		// once the wheel is launched.
		if(cWyswietlicWynik1)//wyswietlenie literki krecola
		{
			DrawLiteraWynik(spriteBatch,spriteRender,tmpKlaw);
		}

		if((FazaState.state==FazaState.State.Automat)||(automatWyswietlWynik))
		{
			DrawAutomat(spriteBatch,spriteRender);//animacja automatu tylko czesciowa
		}

		if(FazaState.state==FazaState.State.Rozwiazanie)
		{
			DrawKeyboard(spriteBatch, spriteRender,"","",tmpKtKlaw);
		}

		if(FazaState.state==FazaState.State.Samogloska)//typowanie samogloski
		{
			DrawKeyboard(spriteBatch, spriteRender,"","",tmpKtKlaw);
		}





//**************

		if((FazaState.state==FazaState.State.Kreciol)||
		(FazaState.state==FazaState.State.WjazdKreciola)||
		(FazaState.state==FazaState.State.ZjazdKreciola))
		{
			// DrawWhell gets -10 while spinning or sliding, and slotSegments for the landed slot
			// in KreciolWynik.
			DrawWhell(spriteRender,-10);
		}	

		if(FazaState.state==FazaState.State.KreciolWynik)
		{
			DrawWhell(spriteRender,slotSegments[KtoryWynik()]);
		}

		if(FazaState.state==FazaState.State.Podium)
		{
			DrawPodium(spriteBatch,spriteRender);
		}

		//plansza rozwiazanie poprawne

		if(FazaState.state==FazaState.State.RozwiazanieOK)
		{
			DrawBravo(spriteRender);
		}
		
	}

	if(GameState.stateGame==GameState.StateGame.MainMenu)
	{
		DrawMenu(spriteBatch,spriteRender);

		if(cOpcje==true)
		{
			DrawOpcje(spriteBatch, spriteRender);
		}

		if(cLanguage==true)
		{
			DrawJezyk(spriteBatch, spriteRender);
		}
	}

	if(GameState.stateGame==GameState.StateGame.SetAvatar)
	{
		DrawKeyboard(spriteBatch, spriteRender,"","",3);
		DrawImie(spriteBatch,spriteRender,setAvatarName,setAvatarSex,setAvatar);
	}

	if(GameState.stateGame==GameState.StateGame.WyborGraczy)
	{

		// In the WyborGraczy phase the name-entry keyboard is shown; in any other phase the player
		// list is shown.
		if(FazaState.state==FazaState.State.WyborGraczy)
		{
			DrawKeyboard(spriteBatch, spriteRender,"","",3);
			DrawImie(spriteBatch,spriteRender,setAvatarName,setAvatarSex,setAvatar);
		}
		else
		{
			DrawWyborGracza(spriteBatch,spriteRender);
		}


	}	

	if(GameState.stateGame==GameState.StateGame.World)
	{
		DrawWorld(spriteBatch,spriteRender);
	}

	//**********************************

	if(GameState.stateGame==GameState.StateGame.Intro)
	{
		DrawIntro(spriteBatch,spriteRender);
	}

	if(cButtonBackPress==true)
	{
		DrawExitConfirm(spriteBatch,spriteRender);//okno potwierdzenia wyjścia
	}

	if(cButtonInternet==true)
	{
		DrawInternetConfirm(spriteBatch,spriteRender);
	}

	if(cButtonRate==true)
	{
		DrawPytanie(spriteBatch,spriteRender,lng_options_rateapp);
	}

	if(cConfirmProgress==true)
	{
		DrawPytanie(spriteBatch,spriteRender,lng_continue);
	}	

	// The nested if shows the info dialog only on the main menu.
	if(cButtonInfo==true)
	if(GameState.stateGame==GameState.StateGame.MainMenu)
	{
		DrawInfoConfirm(spriteBatch,spriteRender);
	}

	// The collected tap areas are cleared after painting, so TouchSelect calls in the next frame
	// rebuild the set.
	if(isDrawTabArea)
	{
		DrawTapArea(spriteRender);
		drawTapArea.Clear();
	}

	spriteBatch.End();
}

/// <summary>
/// Returns true if any touch in state or state2 lies inside target, edges included, with X at least
/// minX; both states default to Released, so a tap counts when the finger lifts.
/// </summary>
bool TouchSelect(Rectangle target,TouchLocationState state = TouchLocationState.Released,TouchLocationState state2 = TouchLocationState.Released,float minX=0)
{
	foreach (TouchLocation tl in touchCollection)
	{
		if((tl.State==state)||(tl.State==state2))
		{
			if((tl.Position.X>=target.Left)&
				(tl.Position.X<=target.Right)&
				(tl.Position.Y>=target.Top)&
				(tl.Position.Y<=target.Bottom)&(tl.Position.X>=minX))
			{
				// A hit empties drawTapArea.
				drawTapArea.Clear();
				return true;
			}
		}
	}

	// Missed targets are stored only once each, because of the Contains check.
	if(isDrawTabArea)
	if(drawTapArea.Contains(target)==false)
	{
		drawTapArea.Add(target);
	}

	return false;
}

/// <summary>
/// Returns the first touch in the given state strictly inside target, so edge pixels miss; (-1,-1)
/// means no match.
/// </summary>
Vector2 TouchSelectMove(Rectangle target,TouchLocationState state)
{
	foreach (TouchLocation tl in touchCollection)
	{
		if(tl.State==state)
		{
			if((tl.Position.X>target.Left)&
				(tl.Position.X<target.Right)&
				(tl.Position.Y>target.Top)&
				(tl.Position.Y<target.Bottom))
			{
				return tl.Position;
			}
		}
	}

	return new Vector2(-1,-1);
}

/// <summary>
/// Rotates the wheel from rightward drags, and on release of a long enough drag sets kreciol, a
/// spin value divided by 1000.
/// </summary>
void Krecenie(GameTime gameTime)
{
	// Dragging turns the wheel only while it is at rest (kreciol is 0) in the spin phase; the
	// release check below runs in every state. A touch is Pressed only in its first frame and
	// Moved after that, so both are samples of the drag.
	if(FazaState.state==FazaState.State.Kreciol)
	if(kreciol==0)
	{
		//wysyłanie informacji o ruchach
		Vector2 tmp=TouchSelectMove(new Rectangle(0,0,(int)(maxWidth*Settings.ScreenScale),(int)(maxHeight*Settings.ScreenScale)),TouchLocationState.Pressed);
		// The full-screen rectangle is tried first with Pressed, then with Moved.
		if(tmp==new Vector2(-1,-1)) tmp=TouchSelectMove(new Rectangle(0,0,(int)(maxWidth*Settings.ScreenScale),(int)(maxHeight*Settings.ScreenScale)),TouchLocationState.Moved);

		if(tmp!=new Vector2(-1,-1))
		{
			// The first sample starts a fresh list, replacing any earlier one.
			if(cPointerMove==false)
			{
				alPointerMove=new ArrayList();
				cPointerMove=true;
				PointerMove p1;
				p1=new PointerMove();
				p1.pos=tmp;
				p1.time=gameTime.TotalGameTime.TotalMilliseconds;

				alPointerMove.Add(p1);
			}
			else
			{
				PointerMove p1=(PointerMove)alPointerMove[alPointerMove.Count-1];

				PointerMove p2;
				p2=new PointerMove();
				p2.pos=tmp;
				p2.time=gameTime.TotalGameTime.TotalMilliseconds;

				// Only samples further right than the last stored one are kept, so X strictly
				// increases through alPointerMove.
				if(p2.pos.X>p1.pos.X)
				{
				alPointerMove.Add(p2);

				float czas=(float)gameTime.ElapsedGameTime.TotalMilliseconds;
				// step = dx * ScreenScaleWidth / 10000 * frame ms; dx 50, scale 1 and 16 ms give
				// 0.08 radians.
				float krok=(p2.pos.X-p1.pos.X)*Settings.ScreenScaleWidth/10000f*czas;

				if(krok>0)//jakby bardzo szybko i wstecz
				{
					whellRotate+=krok;
				}

				
				// Wrapping sets the rotation to 0 rather than subtracting 6.28, so any excess past
				// one turn is dropped.
				if(whellRotate>=6.28f)
				{
					whellRotate=0;
				}

				// rotKreciol keeps the latest step; on release it sets the spin speed.
				rotKreciol=krok;
				}
			}
		}
		//wyliczanie szybkości
	}

	//sprawdź czi już puścił

	Vector2 tmp2=TouchSelectMove(new Rectangle(0,0,(int)(maxWidth*Settings.ScreenScale),(int)(maxHeight*Settings.ScreenScale)),TouchLocationState.Released);
	// Only a release that ends a recorded drag counts: a spin clears cPointerMove, and only a new
	// press starts a new sample list.
	if(cPointerMove&&tmp2!=new Vector2(-1,-1))
	{
		// The drag must span more than 5 scaled units from the first to the last sample; shorter
		// drags leave cPointerMove set and nothing starts.
		PointerMove p1=(PointerMove)alPointerMove[0];
		PointerMove p2=(PointerMove)alPointerMove[alPointerMove.Count-1];	
		if(((p2.pos.X-p1.pos.X)*Settings.ScreenScaleWidth)>5)
		{
		cPointerMove=false;

		// For example rotKreciol 0.08 gives 1.44, which is raised to the 1.8 floor; a random 50
		// adds 0.05 to make 1.85, and dividing by 1000 gives 0.00185.
		kreciol=rotKreciol*8+0.8f;
		if(kreciol<1.8f)
		{
			kreciol=1.8f;
		}

		Random randnum = new Random();
        // Next(-150,150) excludes the upper bound, so the jitter ranges from -0.150 to 0.149
        // before the division.
        float t1=randnum.Next(-150, 150);
        kreciol+=t1/1000f;

		kreciol/=1000f;

		cWyswietlicWynik1=false;
		cWyswietlicWynik2=false;
		}
		
	}
}

}//class



}//namespace
