/*
 * Runs a memory game in which the player repeats a growing random color sequence by clicking four
 * pads. FJogo holds the sequence. During playback each color moves to FMostra while its pad
 * lights, and then moves back. During input each checked color moves to FJogoAux, and the sequence
 * is rebuilt from it once FJogo runs empty. A wrong click sets Perdeu, which freezes play until R
 * resets the state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Genius
{
    public class Main : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        MouseState MSCache;

        Boolean MostrouTudo = true;
        Boolean Sucesso = false;
        Boolean Perdeu = false;

        Fila FJogador;
        Fila FJogo;
        Fila FJogoAux;
        Fila FMostra;

        Botao[] Botoes = new Botao[4];
        String[] CorPossiveis = new String[4];

        int CorTimer = 0;
        /// <summary>
        /// Starts at -1 because the first round's new color raises it to 0 before any input.
        /// </summary>
        int Pontuacao = -1;

        Random Rand = new Random();

        public Main()
        {
            graphics = new GraphicsDeviceManager(this);

            graphics.PreferredBackBufferWidth = 600;
            graphics.PreferredBackBufferHeight = 600;

            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            IsMouseVisible = true;

            FJogador = new Fila();
            FJogo = new Fila();
            FJogoAux = new Fila();
            FMostra = new Fila();
            CorPossiveis[0] = "Azul";
            CorPossiveis[1] = "Vermelho";
            CorPossiveis[2] = "Amarelo";
            CorPossiveis[3] = "Verde";

            // These names must match CorPossiveis, because playback and input find a pad by
            // comparing its Nome with a queued color.
            Botoes[0] = new Botao("Azul", new Rectangle(30, 30, 270, 270), Content);
            Botoes[1] = new Botao("Vermelho", new Rectangle(300, 30, 270, 270), Content);
            Botoes[2] = new Botao("Amarelo", new Rectangle(30, 300, 270, 270), Content);
            Botoes[3] = new Botao("Verde", new Rectangle(300, 300, 270, 270), Content);

            Perdeu = false;
            MostrouTudo = true;

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        protected override void UnloadContent()
        {

        }

        protected override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (!Perdeu)
            {
                foreach (Botao b in Botoes) b.Update();

                // During playback, each time CorTimer reaches 0 the next color is lit and the
                // timer is set to 60, so colors are 60 Update calls apart.
                if (!MostrouTudo)
                {
                    if (CorTimer == 0)
                    {
                        if (!FJogo.Vazia())
                        {
                            String Cor = FJogo.Retira(ref Sucesso);
                            FMostra.Coloca(Cor, ref Sucesso);
                            foreach (Botao b in Botoes) if (b.Nome == Cor) { b.Acender(); CorTimer = 60; break; }
                        }
                    }
                    // This runs in the same frame the last color is taken, so input opens while
                    // that pad is still lit. Taking A,B,C out in order and putting them back gives
                    // A,B,C again.
                    if (FJogo.Vazia() && !FMostra.Vazia())
                        while (!FMostra.Vazia())
                        {
                            String Cor = FMostra.Retira(ref Sucesso);
                            FJogo.Coloca(Cor, ref Sucesso);
                            MostrouTudo = true;
                        }

                }
                // During input, each new click is checked against the front of FJogo. The color is
                // kept in FJogoAux so the sequence survives being used up.
                if (MostrouTudo)
                {
                    foreach (Botao b in Botoes)
                    {
                        if (b.Pressionado(MSCache))
                        {
                            String Cor = FJogo.Retira(ref Sucesso);
                            FJogoAux.Coloca(Cor, ref Sucesso);
                            if (Cor == b.Nome) { b.Acender(); CorTimer = 30; }
                            else { Perdeu = true; break; }
                        }
                    }
                    // Either every color was matched or the sequence was empty at the start. In
                    // both cases the sequence is restored, one random color is added, and playback
                    // begins after a 60-frame pause.
                    if (FJogo.Vazia() && !Perdeu)
                    {
                        while (!FJogoAux.Vazia())
                        {
                            String Cor = FJogoAux.Retira(ref Sucesso);
                            FJogo.Coloca(Cor, ref Sucesso);
                        }

                        FJogo.Coloca(Sorteia(), ref Sucesso);

                        MostrouTudo = false;
                        CorTimer = 60;

                        Pontuacao++;
                    }
                }
                if (CorTimer > 0) CorTimer--;
                // Saved after input is read, so that on the next frame Pressionado can tell a new
                // click from a held button.
                MSCache = Mouse.GetState();
            }
            if (Perdeu)
            {
                // With empty queues and MostrouTudo true, the next Update takes the empty-sequence
                // path, which adds the first color and sets Pontuacao to 0.
                if (Keyboard.GetState().IsKeyDown(Keys.R))
                {
                    Perdeu = false;
                    FJogo.Cria();
                    FJogoAux.Cria();
                    FJogador.Cria();
                    FMostra.Cria();
                    Pontuacao = -1;
                    MostrouTudo = true;
                }
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();

            // Background
            spriteBatch.Draw(Content.Load<Texture2D>("Background"), new Rectangle(0, 0, 600, 600), Color.White);
            spriteBatch.Draw(Content.Load<Texture2D>("Base"), new Rectangle(-3, 3, 600, 600), Color.White);
            foreach (Botao b in Botoes) b.Draw(ref spriteBatch);
            // The score shifts left from x 280 to 250 when it is a nonzero multiple of ten, such
            // as 10 or 20.
            spriteBatch.DrawString(Content.Load<SpriteFont>("Trebuchet"), Pontuacao.ToString(), Pontuacao % 10 == 0 && Pontuacao != 0 ? new Vector2(250, 255) : new Vector2(280, 255), Color.White);
            spriteBatch.DrawString(Content.Load<SpriteFont>("TrebuchetSmall"), Pontuacao == 1 ? "PONTO" : "PONTOS", new Vector2(265, 330), Color.White);

            if (Perdeu)
            {
                spriteBatch.DrawString(Content.Load<SpriteFont>("Trebuchet"), "Voce perdeu!", new Vector2(100, 100), Color.White);
                spriteBatch.DrawString(Content.Load<SpriteFont>("TrebuchetSmall"), "Aperte R para Reiniciar!", new Vector2(200, 500), Color.Black);
                // Stretches a 10 by 10 patch of Base, tinted red, over 500 by 500 as the loss
                // overlay.
                spriteBatch.Draw(Content.Load<Texture2D>("Base"), new Rectangle(50, 50, 500, 500), new Rectangle(50, 50, 10, 10), Color.Red);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        String Sorteia()
        {
            // The upper bound of Next is exclusive, so the index runs from 0 to 3.
            return CorPossiveis[Rand.Next(0, 4)];
        }
    }
}
