/*
 * A two-player bounce game drawn on an EQ graph panel. The ball is one point on a single EQ band's
 * response curve: each timer tick moves the band's frequency index (pongFreq) and gain (pongGain),
 * and calcGainAt rebuilds the curve from bytes loaded from MeterData.dat. Two mixer channels are
 * chosen by moving faders, and each channel's fader value sets the height of one paddle.
 * MixEngine.ChannelChanged events pick the players, start the timer and pause it. gameTime_Tick
 * then redraws the curve, checks walls and goals, checks the paddles and moves them. All of this
 * shares the ball state, the speeds, the scores and the two channel indices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AirControls;
using Microsoft.Win32;
using DordeTec.Properties;

namespace DordeTec
{
	/// <summary>
	/// Game window. The constructor lays out the controls and loads its data; mixer events and the
	/// timer drive everything after that.
	/// </summary>
	public class frmBounce : Form
	{
		/// <summary>
		/// Controls created by InitializeComponent. The constructor moves the Player 2 labels and
		/// both buttons to fit the larger client size it sets.
		/// </summary>
		private AirLabel lblPlayer1Ch;
		private AirLabel lblPlayer2Ch;
		private AirLabel lblPlayer1Score;
		private AirLabel lblPlayer2Score;
		private AirLabel lblPlayer1;
		private AirLabel lblPlayer2;
		private AirLabel lblHelp;
		private AirPanel peqPong;
		private AirButton btnExit;
		private AirButton btnAgain;

		/// <summary>
		/// The constructor sets ClientSize to this width and height, which replaces the 944x682
		/// size set by the designer.
		/// </summary>
		private const int SCREEN_WIDTH = 960;
		private const int SCREEN_HEIGHT = 720;
		/// <summary>
		/// Height of the strip above the graph panel; the panel's top edge and the paddles' y
		/// positions are offset by it.
		/// </summary>
		private const int SCREEN_GAP = 80;

		/// <summary>
		/// Points to one of the two tables below, picked in the constructor. playerMovement indexes
		/// it with a raw fader value, so that value must lie in 0..1023.
		/// </summary>
		private decimal[] faderMap;

		/// <summary>
		/// Whole contents of MeterData.dat. calcGainAt reads single bytes (tenths of a dB) or byte
		/// pairs from it at fixed offsets.
		/// </summary>
		private byte[] meterData;

		//
		// Pong Stuff
		//
		
		private Size sizePlayer = new Size(40,100);
		/// <summary>
		/// Both paddles are 40x100; playerMovement uses picBoxPlayer.Height for the right paddle's
		/// range too, so the two heights must stay equal.
		/// </summary>
		private Size sizeAI = new Size(40,100);
		private Size sizeBall = new Size(6,6);

		/// <summary>
		/// Left paddle (player 1) and right paddle (player 2). Both are built in the constructor,
		/// not by the designer.
		/// </summary>
		PictureBox picBoxPlayer;
		PictureBox picBoxAI;

		/// <summary>
		/// Added to pongFreq each tick, so it moves the ball horizontally; its sign is the
		/// direction. A paddle hit flips the sign, and resetBall multiplies it by 1.05.
		/// </summary>
		decimal ballSpeedX = 0.4M;
		/// <summary>
		/// Added to pongGain each tick, so it moves the ball vertically; the sign flips when the
		/// gain reaches ±18.
		/// </summary>
		decimal ballSpeedY = 0.2M;
		Timer gameTime;
		/// <summary>
		/// Tick period in milliseconds.
		/// </summary>
		int gameTimeInterval = 10;
		
		/// <summary>
		/// Each point is shown as "+N dB". The game ends when either score reaches 10.
		/// </summary>
		private int player1Score = 0;
		private int player2Score = 0;

		/// <summary>
		/// -1 means no channel is assigned yet. The first two distinct fader moves set these
		/// values, and playerMovement skips a paddle whose value is still -1.
		/// </summary>
		private int player1ch = -1;
		private int player2ch = -1;

		private IContainer components;

		/// <summary>
		/// 123 curve points. Entries 0..120 are the sampled curve, rewritten every tick. Entry 121
		/// is the right edge and 122 the left edge, both at mid-height, and only the constructor
		/// sets them.
		/// </summary>
		private Point[] plots;
		/// <summary>
		/// Marker points passed to the panel. Only entry 0, the band's own point, is ever set.
		/// </summary>
		private Point[] eqPoints;
		/// <summary>
		/// The ball point in form coordinates, so that it can be tested against the paddles'
		/// Bounds.
		/// </summary>
		private Point ptBall;

		/// <summary>
		/// Ball state. pongGain is clamped to -18..18 dB and pongFreq to the graph index range
		/// 4..124. Both start at the centre values 0 and 60.
		/// </summary>
		private decimal pongGain = 0.0M, pongFreq = 60.0M;

		/// <summary>
		/// 1024 ascending entries from 0.000 to 1023.000. Each maps a raw fader value to a position
		/// on a 0..1023 scale.
		/// </summary>
		private decimal[] faderMapLS9 = new decimal[1024]{0.000M,1.000M,2.956M,4.912M,6.868M,8.825M,10.781M,12.737M,14.693M,16.649M,18.605M,20.562M,22.518M,24.474M,26.430M,28.386M,29.038M,29.690M,30.342M,30.994M,31.646M,32.298M,32.951M,33.603M,34.255M,34.907M,35.559M,36.211M,36.863M,37.515M,38.167M,38.819M,39.471M,40.123M,40.253M,40.384M,40.514M,40.645M,40.775M,40.906M,41.036M,41.166M,41.297M,41.427M,41.558M,41.688M,41.818M,41.949M,42.079M,42.210M,42.340M,42.470M,42.601M,42.731M,42.862M,42.992M,43.123M,43.253M,43.383M,43.514M,43.644M,43.775M,43.905M,44.035M,44.166M,44.296M,44.427M,44.557M,44.687M,44.818M,44.948M,45.079M,45.209M,45.339M,45.470M,45.600M,45.731M,45.861M,45.992M,46.122M,46.252M,46.383M,46.513M,46.644M,46.774M,46.904M,47.035M,47.165M,47.296M,47.426M,47.556M,47.687M,47.817M,47.948M,48.078M,48.209M,48.339M,48.469M,48.600M,48.730M,48.861M,48.991M,49.121M,49.252M,49.382M,49.513M,49.643M,49.773M,49.904M,50.034M,50.165M,50.295M,50.425M,50.556M,50.686M,50.817M,50.947M,51.078M,51.208M,51.338M,51.469M,51.599M,51.730M,51.860M,52.848M,53.836M,54.824M,55.812M,56.800M,57.787M,58.775M,59.763M,60.751M,61.739M,62.727M,63.715M,64.703M,65.691M,66.679M,67.666M,68.654M,69.642M,70.630M,71.618M,72.606M,73.594M,74.582M,75.570M,76.558M,77.545M,78.533M,79.521M,80.509M,81.497M,82.485M,83.473M,84.461M,85.449M,86.437M,87.424M,88.412M,89.400M,90.388M,91.376M,92.364M,93.352M,94.340M,95.328M,96.316M,97.303M,98.291M,99.279M,100.267M,101.255M,102.428M,103.601M,104.774M,105.946M,107.119M,108.292M,109.465M,110.638M,111.811M,112.984M,114.156M,115.329M,116.502M,117.675M,118.848M,120.021M,121.194M,122.366M,123.539M,124.712M,125.885M,127.058M,128.231M,129.404M,130.577M,131.749M,132.922M,134.095M,135.268M,136.441M,137.614M,138.787M,139.959M,141.132M,142.305M,143.478M,144.651M,145.824M,146.997M,148.169M,149.342M,150.515M,151.688M,152.861M,154.034M,155.207M,156.379M,157.552M,158.725M,159.898M,161.136M,162.374M,163.612M,164.850M,166.088M,167.326M,168.564M,169.802M,171.040M,172.278M,173.516M,174.754M,175.992M,177.230M,178.468M,179.706M,180.944M,182.182M,183.420M,184.658M,185.896M,187.134M,188.372M,189.610M,190.849M,192.087M,193.325M,194.563M,195.801M,197.039M,198.277M,199.515M,200.753M,201.991M,203.229M,204.467M,205.705M,206.943M,208.181M,209.419M,210.657M,211.895M,213.133M,214.371M,215.609M,216.847M,218.085M,219.323M,220.561M,221.799M,222.972M,224.145M,225.318M,226.491M,227.663M,228.836M,230.009M,231.182M,232.355M,233.528M,234.701M,235.874M,237.046M,238.219M,239.392M,240.565M,241.738M,242.911M,244.084M,245.257M,246.429M,247.602M,248.775M,249.948M,251.121M,252.294M,253.467M,254.640M,255.813M,256.985M,258.158M,259.331M,260.504M,261.677M,262.850M,264.023M,265.196M,266.368M,267.541M,268.714M,269.887M,271.060M,272.233M,273.406M,274.579M,275.751M,276.924M,278.097M,279.270M,280.443M,281.681M,282.919M,284.157M,285.395M,286.633M,287.871M,289.109M,290.347M,291.585M,292.823M,294.061M,295.299M,296.537M,297.775M,299.013M,300.251M,301.489M,302.727M,303.965M,305.203M,306.441M,307.679M,308.917M,310.155M,311.394M,312.632M,313.870M,315.108M,316.346M,317.584M,318.822M,320.060M,321.298M,322.536M,323.774M,325.012M,326.250M,327.488M,328.726M,329.964M,331.202M,332.440M,333.678M,334.916M,336.154M,337.392M,338.630M,339.868M,341.106M,342.344M,343.512M,344.679M,345.847M,347.015M,348.183M,349.350M,350.518M,351.686M,352.853M,354.021M,355.189M,356.356M,357.524M,358.692M,359.860M,361.027M,362.195M,363.363M,364.530M,365.698M,366.866M,368.033M,369.201M,370.369M,371.537M,372.704M,373.872M,375.040M,376.207M,377.375M,378.543M,379.710M,380.878M,382.046M,383.214M,384.381M,385.549M,386.717M,387.884M,389.052M,390.220M,391.387M,392.555M,393.723M,394.891M,396.058M,397.226M,398.394M,399.561M,400.729M,401.343M,401.957M,402.571M,403.184M,403.798M,404.412M,405.026M,405.640M,406.254M,406.868M,407.481M,408.095M,408.709M,409.323M,409.937M,410.551M,411.165M,411.778M,412.392M,413.006M,413.620M,414.234M,414.848M,415.462M,416.076M,416.689M,417.303M,417.917M,418.531M,419.145M,419.759M,420.373M,420.986M,421.600M,422.214M,422.828M,423.442M,424.056M,424.670M,425.283M,425.897M,426.511M,427.125M,427.739M,428.353M,428.967M,429.580M,430.194M,430.808M,431.422M,432.036M,432.650M,433.264M,433.877M,434.491M,435.105M,435.719M,436.333M,436.947M,437.561M,438.174M,438.788M,439.402M,440.016M,440.630M,441.244M,441.858M,442.471M,443.085M,443.699M,444.313M,444.927M,445.541M,446.155M,446.769M,447.382M,447.996M,448.610M,449.224M,449.838M,450.452M,451.066M,451.679M,452.293M,452.907M,453.521M,454.135M,454.749M,455.363M,455.976M,456.590M,457.204M,457.818M,458.432M,459.046M,459.660M,460.273M,460.887M,461.501M,462.115M,462.702M,463.289M,463.875M,464.462M,465.049M,465.636M,466.222M,466.809M,467.396M,467.983M,468.569M,469.156M,469.743M,470.330M,470.916M,471.503M,472.090M,472.677M,473.263M,473.850M,474.437M,475.024M,475.610M,476.197M,476.784M,477.371M,477.957M,478.544M,479.131M,479.718M,480.304M,480.891M,481.478M,482.065M,482.651M,483.238M,483.825M,484.412M,484.998M,485.585M,486.172M,486.759M,487.345M,487.932M,488.519M,489.106M,489.692M,490.279M,490.866M,491.453M,492.039M,492.626M,493.213M,493.800M,494.386M,494.973M,495.560M,496.147M,496.733M,497.320M,497.907M,498.494M,499.080M,499.667M,500.254M,500.841M,501.427M,502.014M,502.601M,503.188M,503.774M,504.361M,504.948M,505.535M,506.121M,506.708M,507.295M,507.882M,508.468M,509.055M,509.642M,510.229M,510.815M,511.402M,511.989M,512.576M,513.162M,513.749M,514.336M,514.923M,515.509M,516.096M,516.683M,517.270M,517.856M,518.443M,519.030M,519.617M,520.203M,520.790M,522.033M,523.275M,524.518M,525.760M,527.003M,528.245M,529.488M,530.730M,531.973M,533.215M,534.458M,535.700M,536.943M,538.186M,539.428M,540.671M,541.913M,543.156M,544.398M,545.641M,546.883M,548.126M,549.368M,550.611M,551.854M,553.096M,554.339M,555.581M,556.824M,558.066M,559.309M,560.551M,561.794M,563.036M,564.279M,565.521M,566.764M,568.007M,569.249M,570.492M,571.734M,572.977M,574.219M,575.462M,576.704M,577.947M,579.189M,580.432M,581.674M,582.917M,584.025M,585.132M,586.240M,587.348M,588.456M,589.563M,590.671M,591.779M,592.886M,593.994M,595.102M,596.210M,597.317M,598.425M,599.533M,600.641M,601.748M,602.856M,603.964M,605.071M,606.179M,607.287M,608.395M,609.502M,610.610M,611.718M,612.825M,613.933M,615.041M,616.149M,617.256M,618.364M,619.472M,620.579M,621.687M,622.795M,623.903M,625.010M,626.118M,627.226M,628.334M,629.441M,630.549M,631.657M,632.764M,633.872M,634.980M,636.088M,637.195M,638.303M,639.606M,640.909M,642.213M,643.516M,644.819M,646.122M,647.425M,648.728M,650.032M,651.335M,652.638M,653.941M,655.244M,656.548M,657.851M,659.154M,660.457M,661.760M,663.063M,664.367M,665.670M,666.973M,668.276M,669.579M,670.883M,672.186M,673.489M,674.792M,676.095M,677.398M,678.702M,680.005M,681.308M,682.611M,683.914M,685.217M,686.521M,687.824M,689.127M,690.430M,691.733M,693.037M,694.340M,695.643M,696.946M,698.249M,699.552M,700.856M,702.159M,703.462M,704.765M,706.068M,707.372M,708.675M,709.978M,711.281M,712.584M,713.887M,715.191M,716.494M,717.797M,719.100M,720.403M,721.707M,723.010M,724.313M,725.616M,726.919M,728.222M,729.526M,730.829M,732.132M,733.435M,734.738M,736.042M,737.345M,738.648M,739.951M,741.254M,742.557M,743.861M,745.164M,746.467M,747.770M,749.073M,750.376M,751.680M,752.983M,754.286M,755.589M,756.892M,758.196M,759.499M,760.802M,762.105M,763.408M,764.711M,766.015M,767.318M,768.621M,769.869M,771.117M,772.365M,773.613M,774.861M,776.109M,777.357M,778.605M,779.853M,781.101M,782.349M,783.597M,784.845M,786.093M,787.341M,788.589M,789.838M,791.086M,792.334M,793.582M,794.830M,796.078M,797.326M,798.574M,799.822M,801.070M,802.318M,803.566M,804.814M,806.062M,807.310M,808.558M,809.806M,811.054M,812.302M,813.550M,814.798M,816.046M,817.294M,818.542M,819.790M,821.038M,822.286M,823.534M,824.782M,826.030M,827.278M,828.526M,829.774M,831.023M,832.271M,833.519M,834.767M,836.015M,837.263M,838.511M,839.759M,841.007M,842.255M,843.503M,844.751M,845.999M,847.247M,848.495M,849.743M,850.991M,852.239M,853.487M,854.735M,855.983M,857.231M,858.479M,859.727M,860.975M,862.223M,863.471M,864.719M,865.967M,867.215M,868.463M,869.711M,870.959M,872.207M,873.456M,874.704M,875.952M,877.200M,878.448M,879.696M,880.944M,882.192M,883.440M,884.688M,885.936M,887.184M,888.432M,889.680M,890.928M,892.176M,893.424M,894.592M,895.761M,896.929M,898.097M,899.266M,900.434M,901.602M,902.771M,903.939M,905.107M,906.276M,907.444M,908.612M,909.781M,910.949M,912.117M,913.286M,914.454M,915.622M,916.791M,917.959M,919.127M,920.296M,921.464M,922.633M,923.801M,924.969M,926.138M,927.306M,928.474M,929.643M,930.811M,931.979M,933.148M,934.316M,935.484M,936.653M,937.821M,938.989M,940.158M,941.326M,942.494M,943.663M,944.831M,945.999M,947.168M,948.336M,949.504M,950.673M,951.841M,953.264M,954.687M,956.111M,957.534M,958.957M,960.380M,961.803M,963.226M,964.650M,966.073M,967.496M,968.919M,970.342M,971.766M,973.189M,974.612M,976.035M,977.458M,978.881M,980.305M,981.728M,983.151M,984.574M,985.997M,987.421M,988.844M,990.267M,991.690M,993.113M,994.536M,995.960M,997.383M,998.806M,1000.229M,1001.652M,1003.075M,1004.499M,1005.922M,1007.345M,1008.768M,1010.191M,1011.615M,1013.038M,1014.461M,1015.884M,1017.307M,1018.730M,1020.154M,1021.577M,1023.000M};

		/// <summary>
		/// Table of the same shape, used when Console.type is O1V96V2.
		/// </summary>
		private decimal[] faderMap01V96 = new decimal[1024]{0.000M,0.356M,0.712M,1.068M,1.424M,1.780M,2.136M,2.493M,2.849M,3.205M,3.561M,3.917M,4.273M,4.629M,4.985M,5.341M,5.697M,6.053M,6.409M,6.766M,7.122M,7.478M,7.834M,8.190M,8.546M,8.902M,9.258M,9.614M,9.970M,10.326M,10.682M,11.039M,11.395M,11.751M,12.107M,12.463M,12.819M,13.175M,13.531M,13.887M,14.243M,14.599M,14.955M,15.312M,15.668M,16.024M,16.380M,16.736M,17.092M,17.448M,17.804M,18.160M,18.516M,18.872M,19.228M,19.585M,19.941M,20.297M,20.653M,21.009M,21.365M,21.721M,22.077M,22.433M,22.789M,23.145M,23.501M,23.858M,24.214M,24.570M,24.926M,25.282M,25.638M,25.994M,26.350M,26.706M,27.062M,27.418M,27.774M,28.131M,28.487M,28.843M,29.199M,29.555M,29.911M,30.267M,30.623M,30.979M,31.335M,31.691M,32.047M,32.404M,32.760M,33.116M,33.472M,33.828M,34.184M,34.540M,34.896M,35.252M,35.608M,35.964M,36.320M,36.677M,37.033M,37.389M,37.745M,38.101M,38.457M,38.813M,39.169M,39.525M,39.881M,40.237M,40.593M,40.950M,41.306M,41.662M,42.018M,42.374M,42.730M,43.086M,43.442M,43.798M,43.944M,44.090M,44.236M,44.382M,44.528M,44.674M,44.820M,44.966M,45.112M,45.258M,45.404M,45.550M,45.696M,45.842M,45.988M,46.134M,46.280M,46.426M,46.572M,46.718M,46.864M,47.010M,47.156M,47.302M,47.448M,47.594M,47.740M,47.886M,48.032M,48.178M,48.324M,48.470M,48.616M,48.762M,48.908M,49.054M,49.200M,49.346M,49.492M,49.638M,49.784M,49.930M,50.076M,50.222M,50.368M,50.514M,50.660M,50.806M,50.952M,51.098M,52.287M,53.475M,54.664M,55.853M,57.042M,58.231M,59.420M,60.608M,61.797M,62.986M,64.175M,65.364M,66.552M,67.741M,68.930M,70.119M,71.308M,72.496M,73.685M,74.874M,76.063M,77.252M,78.440M,79.629M,80.818M,82.007M,83.196M,84.384M,85.573M,86.762M,87.951M,89.140M,90.329M,91.517M,92.706M,93.895M,95.084M,96.273M,97.461M,98.650M,99.839M,101.028M,102.217M,103.405M,104.594M,105.783M,106.972M,108.161M,109.349M,110.538M,111.101M,111.664M,112.228M,112.791M,113.354M,113.917M,114.480M,115.043M,115.606M,116.169M,116.733M,117.296M,117.859M,118.422M,118.985M,119.548M,120.111M,120.674M,121.237M,121.801M,122.364M,122.927M,123.490M,124.053M,124.616M,125.179M,125.742M,126.306M,126.869M,127.432M,127.995M,128.558M,129.121M,129.684M,130.247M,130.811M,131.374M,131.937M,132.500M,133.063M,133.626M,134.189M,134.752M,135.315M,135.879M,136.442M,137.005M,137.568M,138.131M,138.694M,139.257M,139.820M,140.384M,140.947M,141.510M,142.073M,142.636M,143.199M,143.762M,144.325M,144.889M,145.452M,146.015M,146.578M,147.141M,147.704M,148.267M,148.830M,149.393M,149.957M,150.520M,151.083M,151.646M,152.209M,152.772M,153.335M,153.898M,154.462M,155.025M,155.588M,156.151M,156.714M,157.277M,157.840M,158.403M,158.966M,159.530M,160.093M,160.656M,161.219M,161.782M,162.345M,162.908M,163.471M,164.035M,164.598M,165.161M,165.724M,166.287M,166.850M,168.258M,169.666M,171.074M,172.481M,173.889M,175.297M,176.705M,178.113M,179.520M,180.928M,182.336M,183.744M,185.152M,186.559M,187.967M,189.375M,190.783M,192.191M,193.598M,195.006M,196.414M,197.822M,199.230M,200.637M,202.045M,203.453M,204.861M,206.269M,207.676M,209.084M,210.492M,211.900M,213.307M,214.715M,216.123M,217.531M,218.939M,220.346M,221.754M,223.162M,224.570M,225.978M,227.385M,228.793M,230.201M,231.609M,233.017M,234.424M,235.832M,237.240M,238.648M,240.056M,241.463M,242.871M,244.279M,245.687M,247.095M,248.502M,249.910M,251.318M,252.726M,254.134M,255.541M,256.949M,258.357M,259.765M,261.173M,262.580M,263.988M,265.396M,266.804M,268.212M,269.619M,271.027M,272.435M,273.843M,275.251M,276.658M,278.066M,279.474M,280.882M,282.290M,283.697M,285.105M,286.513M,287.921M,289.329M,290.736M,292.144M,293.552M,294.960M,296.368M,297.775M,299.183M,300.591M,301.999M,303.407M,304.814M,306.222M,307.630M,308.756M,309.882M,311.009M,312.135M,313.261M,314.387M,315.514M,316.640M,317.766M,318.892M,320.019M,321.145M,322.271M,323.397M,324.524M,325.650M,326.776M,327.902M,329.029M,330.155M,331.281M,332.407M,333.533M,334.660M,335.786M,336.912M,338.038M,339.165M,340.291M,341.417M,342.543M,343.670M,344.796M,345.922M,347.048M,348.175M,349.301M,350.427M,351.553M,352.680M,353.806M,354.932M,356.058M,357.184M,358.311M,359.437M,360.563M,361.689M,362.816M,363.942M,365.068M,366.194M,367.321M,368.447M,369.573M,370.699M,371.826M,372.952M,374.078M,375.204M,376.331M,377.457M,378.583M,379.709M,380.835M,381.962M,383.088M,384.214M,385.340M,386.467M,387.593M,388.719M,389.845M,390.972M,392.098M,393.224M,394.350M,395.477M,396.603M,397.729M,398.855M,399.982M,401.108M,402.234M,403.360M,404.486M,405.613M,406.739M,407.865M,408.991M,410.118M,411.244M,412.370M,413.496M,414.623M,415.749M,416.875M,418.001M,419.128M,420.254M,421.662M,423.069M,424.477M,425.885M,427.293M,428.701M,430.108M,431.516M,432.924M,434.332M,435.740M,437.147M,438.555M,439.963M,441.371M,442.779M,444.186M,445.594M,447.002M,448.410M,449.818M,451.225M,452.633M,454.041M,455.449M,456.857M,458.264M,459.672M,461.080M,462.488M,463.896M,465.303M,466.711M,468.119M,469.527M,470.935M,472.342M,473.750M,475.158M,476.566M,477.974M,479.381M,480.789M,482.197M,483.605M,485.013M,486.420M,487.828M,489.236M,490.644M,492.052M,493.459M,494.867M,496.275M,497.683M,499.091M,500.498M,501.906M,503.314M,504.722M,506.130M,507.537M,508.945M,510.353M,511.761M,513.169M,514.576M,515.984M,517.392M,518.800M,520.207M,521.615M,523.023M,524.431M,525.839M,527.246M,528.654M,530.062M,531.470M,532.878M,534.285M,535.693M,537.101M,538.509M,539.917M,541.324M,542.732M,544.140M,545.548M,546.956M,548.363M,549.771M,551.179M,552.587M,553.995M,555.402M,556.810M,558.218M,559.626M,561.034M,562.431M,563.828M,565.226M,566.623M,568.020M,569.418M,570.815M,572.213M,573.610M,575.007M,576.405M,577.802M,579.199M,580.597M,581.994M,583.392M,584.789M,586.186M,587.584M,588.981M,590.378M,591.776M,593.173M,594.571M,595.968M,597.365M,598.763M,600.160M,601.557M,602.955M,604.352M,605.749M,607.147M,608.544M,609.942M,611.339M,612.736M,614.134M,615.531M,616.928M,618.326M,619.723M,621.121M,622.518M,623.915M,625.313M,626.710M,628.107M,629.505M,630.902M,632.300M,633.697M,635.094M,636.492M,637.889M,639.286M,640.684M,642.081M,643.478M,644.876M,646.273M,647.671M,649.068M,650.465M,651.863M,653.260M,654.657M,656.055M,657.452M,658.850M,660.247M,661.644M,663.042M,664.439M,665.836M,667.234M,668.631M,670.029M,671.426M,672.823M,674.221M,675.618M,677.015M,678.413M,679.810M,681.207M,682.605M,684.002M,685.400M,686.797M,688.194M,689.592M,690.989M,692.386M,693.784M,695.181M,696.579M,697.976M,699.373M,700.771M,701.928M,703.086M,704.243M,705.401M,706.558M,707.716M,708.873M,710.031M,711.188M,712.346M,713.503M,714.661M,715.818M,716.976M,718.133M,719.291M,720.449M,721.606M,722.764M,723.921M,725.079M,726.236M,727.394M,728.551M,729.709M,730.866M,732.024M,733.181M,734.339M,735.496M,736.654M,737.811M,738.969M,740.126M,741.284M,742.441M,743.599M,744.757M,745.914M,747.072M,748.229M,749.387M,750.544M,751.702M,752.859M,754.017M,755.174M,756.332M,757.489M,758.647M,759.804M,760.962M,762.119M,763.277M,764.434M,765.592M,766.749M,767.907M,769.064M,770.222M,771.380M,772.537M,773.695M,774.852M,776.010M,777.167M,778.325M,779.482M,780.640M,781.797M,782.955M,784.112M,785.270M,786.427M,787.585M,788.742M,789.900M,791.057M,792.215M,793.372M,794.530M,795.688M,796.845M,798.003M,799.160M,800.318M,801.475M,802.633M,803.790M,804.948M,806.105M,807.263M,808.420M,809.578M,810.735M,811.893M,813.050M,814.208M,815.365M,816.523M,817.660M,818.796M,819.933M,821.070M,822.206M,823.343M,824.480M,825.616M,826.753M,827.890M,829.026M,830.163M,831.300M,832.436M,833.573M,834.710M,835.846M,836.983M,838.120M,839.256M,840.393M,841.530M,842.666M,843.803M,844.940M,846.076M,847.213M,848.350M,849.486M,850.623M,851.760M,852.896M,854.033M,855.170M,856.306M,857.443M,858.580M,859.716M,860.853M,861.990M,863.126M,864.263M,865.400M,866.536M,867.673M,868.810M,869.946M,871.083M,872.220M,873.356M,874.493M,875.630M,876.766M,877.903M,879.040M,880.176M,881.313M,882.450M,883.586M,884.723M,885.860M,886.996M,888.133M,889.270M,890.406M,891.543M,892.680M,893.816M,894.953M,896.090M,897.226M,898.363M,899.500M,900.636M,901.773M,902.910M,904.046M,905.183M,906.320M,907.456M,908.593M,909.730M,910.866M,912.003M,913.140M,914.276M,915.413M,916.550M,917.686M,918.823M,919.960M,921.096M,922.233M,923.370M,924.506M,925.643M,926.780M,927.916M,929.053M,930.190M,931.118M,932.046M,932.974M,933.902M,934.830M,935.758M,936.686M,937.614M,938.543M,939.471M,940.399M,941.327M,942.255M,943.183M,944.111M,945.039M,945.967M,946.895M,947.824M,948.752M,949.680M,950.608M,951.536M,952.464M,953.392M,954.320M,955.248M,956.177M,957.105M,958.033M,958.961M,959.889M,960.817M,961.745M,962.673M,963.601M,964.529M,965.458M,966.386M,967.314M,968.242M,969.170M,970.098M,971.026M,971.954M,972.882M,973.810M,974.739M,975.667M,976.595M,977.523M,978.451M,979.379M,980.307M,981.235M,982.163M,983.092M,984.020M,984.948M,985.876M,986.804M,987.732M,988.660M,989.588M,990.516M,991.444M,992.373M,993.301M,994.229M,995.157M,996.085M,997.013M,997.941M,998.869M,999.797M,1000.726M,1001.654M,1002.582M,1003.510M,1004.438M,1005.366M,1006.294M,1007.222M,1008.150M,1009.078M,1010.007M,1010.935M,1011.863M,1012.791M,1013.719M,1014.647M,1015.575M,1016.503M,1017.431M,1018.359M,1019.288M,1020.216M,1021.144M,1022.072M,1023.000M};

		
		/// <summary>
		/// InitializeComponent must run first, because the code below reads and moves the designer
		/// controls. File.ReadAllBytes throws if MeterData.dat is missing from the current working
		/// directory, and the form is not created in that case. The event subscription comes last,
		/// so no handler runs on a half-built form.
		/// </summary>
		public frmBounce()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			picBoxPlayer = new PictureBox();
			picBoxAI = new PictureBox();

			// The timer stays disabled until both player channels are chosen in
			// MixEngine_ChannelChanged.
			gameTime = new Timer();
			gameTime.Enabled = false;
			gameTime.Interval = gameTimeInterval;
			gameTime.Tick +=new EventHandler(gameTime_Tick);
			
			// The new client size also decides the edge positions used below: 960 wide and 720
			// high.
			this.ClientSize = new Size(SCREEN_WIDTH,SCREEN_HEIGHT);
			this.StartPosition = FormStartPosition.CenterScreen;

			picBoxPlayer.Size = sizePlayer;
			// Left paddle x equals its own width (40). y centres it: 720/2 - 100/2 = 310.
			picBoxPlayer.Location = new Point(picBoxPlayer.Width, this.ClientSize.Height/2-picBoxPlayer.Height/2);
			picBoxPlayer.BackColor = Color.Black;
			picBoxPlayer.Image = Properties.Resources.thumb_trans;
			// Mirrors the left paddle's image horizontally, so the two paddles face each other.
			picBoxPlayer.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);

			picBoxPlayer.SizeMode = PictureBoxSizeMode.StretchImage;

			this.Controls.Add(picBoxPlayer);

			picBoxAI.Size = sizeAI;
			// Right paddle x = 960 - (40 + 20) = 900. That is the same formula playerMovement
			// uses, so the paddle does not jump sideways once it starts moving.
			picBoxAI.Location = new Point(this.ClientSize.Width - (picBoxAI.Width+picBoxAI.Width/2), this.ClientSize.Height/2 - picBoxPlayer.Height/2);
			picBoxAI.BackColor = Color.Black;
			picBoxAI.Image = Properties.Resources.thumb_trans;

			picBoxAI.SizeMode = PictureBoxSizeMode.StretchImage;

			this.Controls.Add(picBoxAI);

			// Right-aligns the three Player 2 labels 10 px from the edge: 960 - 132 - 10 = 818.
			lblPlayer2.Left = this.ClientRectangle.Width - lblPlayer2.Width - 10;
			lblPlayer2Ch.Left = this.ClientRectangle.Width - lblPlayer2Ch.Width - 10;
			lblPlayer2Score.Left = this.ClientRectangle.Width - lblPlayer2Score.Width - 10;

			// Stretches the help text from its left edge (150) to the Player 2 labels, 818 - 150 =
			// 668 px wide.
			lblHelp.Width = lblPlayer2.Left - lblHelp.Left;

			// Places the buttons on each side of the centre with a 20 px gap: Exit starts at 490,
			// and Again ends at 470, so it starts at 366.
			btnExit.Left = this.ClientRectangle.Width/2 + 10;
			btnAgain.Left = (this.ClientRectangle.Width/2 - 10) - btnAgain.Width;

			lblPlayer1.Hide();
			lblPlayer2.Hide();

			// Picks the fader table for the connected console; every type other than O1V96V2 uses
			// the LS9 table.
			switch(Console.type)
			{
				case ConsoleTypes.O1V96V2:
					faderMap = faderMap01V96;
					break;
				default:
					faderMap = faderMapLS9;
					break;
			}

			// Relative path, so it resolves against the process's current directory, not the
			// executable's folder.
			meterData = System.IO.File.ReadAllBytes("MeterData.dat");

			// Colours come from the saved user settings. Exit uses the inactive button colours and
			// Again the active ones, and each button's ParentColor matches the form background.
			this.BackColor = Settings.Default.c_background;

			btnExit.BackColor = Settings.Default.c_button_inactive;
			btnExit.ForeColor = Settings.Default.c_button_inactive_fore;
			btnExit.ParentColor = this.BackColor;

			btnAgain.BackColor = Settings.Default.c_button_active;
			btnAgain.ForeColor = Settings.Default.c_button_active_fore;
			btnAgain.ParentColor = this.BackColor;

			//
			// EQ Stuff
			//

			peqPong.SetBounds(0, SCREEN_GAP, SCREEN_WIDTH, 640);
			// Sends the panel behind the paddles and labels so they are drawn over the curve. The
			// panel covers the full width from y=80 to 720.
			peqPong.SendToBack();

			// 121 sampled points plus the two edge points set just below.
			plots = new Point[123];
			eqPoints = new Point[4];
			ptBall = new Point();

			// The last two points pin the curve's ends at mid-height on the left and right edges.
			plots[plots.Length-1].X = 0;
			plots[plots.Length-1].Y = peqPong.Height/2;

			plots[plots.Length-2].X = peqPong.Width;
			plots[plots.Length-2].Y = peqPong.Height/2;

			// Flat starting curve at mid-height (320 for a 640 px panel). The X values of these
			// points stay 0 until the first tick fills them in.
			for(int i=0;i<=120;i++)
			{
				plots[i].Y = peqPong.Height/2;
			}

			// Draws the flat curve once; the Again button stays hidden until a game ends.
			peqPong.SetPoints(plots,eqPoints,0,0);
			btnAgain.Hide();

			// Static event, so the form must unsubscribe in OnClosing or the event keeps calling a
			// closed form.
			MixEngine.ChannelChanged += new MixEngine.ChannelHandler(MixEngine_ChannelChanged);
		}

		/// <summary>
		/// Removing a new delegate with the same target and method takes off the handler added in
		/// the constructor. The timer is stopped before it is disposed so no tick runs on a closing
		/// form.
		/// </summary>
		protected override void OnClosing (CancelEventArgs e)
		{
			MixEngine.ChannelChanged -= new MixEngine.ChannelHandler(MixEngine_ChannelChanged);

			gameTime.Enabled = false;
			gameTime.Dispose();

			base.OnClosing (e);
		}

	    /// <summary>
	    /// Mixer parameter handler. It picks player 1 on the first fader move and player 2 on the
	    /// next fader move from a different channel, which also starts the timer. After that, On
	    /// changes on either player's channel toggle pause. Any exception is shown in a message box
	    /// rather than thrown.
	    /// </summary>
	    private void MixEngine_ChannelChanged(Channel.Pr param, int channel, int paramIndex, int value)
		{
			// The event can arrive off the UI thread. In that case the call is queued back to this
			// method on the UI thread through ChannelChangedCB and returns at once.
			if(lblPlayer1Ch.InvokeRequired)
			{
				ChannelChangedCB d = new ChannelChangedCB(MixEngine_ChannelChanged);
				this.BeginInvoke(d, new object[] {param, channel, paramIndex, value});
				return;
			}
			try
			{
				// Odd-numbered channels of type STIN are ignored for every parameter. A channel
				// outside chData's range throws and ends up in the catch below.
				if(MixEngine.chData[channel].channelType == ChannelTypes.STIN && channel%2 == 1)
				{
					return;
				}

				if(param == Channel.Pr.Fader && player1ch == -1)
				{
					player1ch = channel;
					lblPlayer1Ch.Text = MixEngine.chData[player1ch].hardname;
					lblHelp.Text = "Move a DIFFERENT fader to select Player 2's controller.";
					return;
				}
				// channel != player1ch stops one fader from claiming both paddles.
				if (param == Channel.Pr.Fader && player2ch == -1 && channel != player1ch)
				{
					player2ch = channel;
					lblPlayer2Ch.Text = MixEngine.chData[player2ch].hardname;
					gameTime.Enabled = true;
					lblHelp.Text = "Press ON to Pause";
					return;
				}
				// Toggles on any On change, whatever the new value. After both players are set,
				// fader events on other channels fall through with no effect.
				if(param == Channel.Pr.On)
				{
					if(channel == player1ch || channel == player2ch)
					{
						gameTime.Enabled = !gameTime.Enabled;
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}



		//
		// Pong Stuff
		//
		void gameTime_Tick(Object sender, EventArgs e)
		{
			// Advances the ball horizontally and clamps it to 4..124. For example, 60 + 0.4 =
			// 60.4. The goal checks at 6 and 122 are reached before these clamps.
			pongFreq += ballSpeedX;
			if(pongFreq > 124.0M)
			{
				pongFreq = 124.0M;
			}
			if(pongFreq < 4.0M)
			{
				pongFreq = 4.0M;
			}
			// Advances the ball vertically and clamps it to ±18 dB. Reaching either limit makes
			// gameAreaCollisions flip ballSpeedY.
			pongGain += ballSpeedY;
			if(pongGain > 18.0M)
			{
				pongGain = 18.0M;
			}
			if(pongGain < -18.0M)
			{
				pongGain = -18.0M;
			}
	 
			// Samples the band at indices 4..124 into plots 0..120, spread over width-1. With
			// width 960, X = 959/120*(i-4), so i=124 gives X 959. The gain is always evaluated
			// with Q 15.
			for(int i = 4; i <= 124; i++)
			{
				plots[i-4].X = (int)Math.Round((decimal)(peqPong.Width-1)/120*(i-4));
				// Maps the gain in dB to a panel Y: (dB + 20)/40 * height. With height 640, 0 dB
				// gives 320 and +18 dB gives 608.
				plots[i-4].Y = (int)Math.Round(((calcGainAt(pongGain, 15.0M, pongFreq, i)+20.0M)/40.0M*(decimal)peqPong.Height));
			}

			// The marker X uses the unrounded frequency, so the ball moves smoothly. For pongFreq
			// 60, 959/120*56 = 447.53, which rounds to 448. Its Y is read at the rounded
			// frequency.
			eqPoints[0].X = (int)Math.Round((decimal)(peqPong.Width-1)/120*(pongFreq-4));
			eqPoints[0].Y = (int)Math.Round(((calcGainAt(pongGain, 15.0M, pongFreq, (int)Math.Round(pongFreq))+20.0M)/40.0M*(decimal)peqPong.Height));
	 
			// Adds the panel offset so the ball point is in the same coordinates as the paddle
			// Bounds.
			ptBall.X = eqPoints[0].X + peqPong.Left;
			ptBall.Y = eqPoints[0].Y + peqPong.Top;
			
			peqPong.SetPoints(plots,eqPoints,0,0);

			
			// Walls and goals are checked first, then paddle hits against the paddles' current
			// spots, and only then do the paddles move. A hit therefore uses the paddle position
			// from before this tick's fader read.
			gameAreaCollisions();
			padlleCollision();
			playerMovement();
		}

		/// <summary>
		/// Handles the top and bottom walls, goals and game over. Because of the else-if chain, no
		/// goal is counted on a tick when the gain is at ±18.
		/// </summary>
		void gameAreaCollisions()
		{
			if(pongGain >= 18.0M || pongGain <= -18.0M)
			{
				ballSpeedY = -ballSpeedY;
			}
			else if(pongFreq >= 122.0M)
			{
				// The ball got past the right paddle (frequency 122 or more), so player 1 scores
				// and the ball is re-centred.
				player1Score++;
				lblPlayer1Score.Text = "+" + player1Score.ToString() + "dB";
				resetBall();
			}
			else if(pongFreq <= 6.0M)
			{
				// The ball got past the left paddle (frequency 6 or less), so player 2 scores.
				player2Score++;
				lblPlayer2Score.Text = "+" + player2Score.ToString() + "dB";
				resetBall();
			}
			// At 10 points the game ends: the timer stops, the Again button appears and the ball
			// is re-centred.
			if(player1Score >= 10 || player2Score >= 10)
			{
				lblHelp.Text = "Game Over!";
				btnAgain.Show();
				gameTime.Enabled = false;
				resetBall();
			}

		}

		/// <summary>
		/// Re-centres the ball and speeds it up by 5 %, keeping the direction. For example, 0.4
		/// becomes 0.42, then 0.441, with ballSpeedY following the same rule.
		/// </summary>
		void resetBall()
		{
			pongGain = 0.0M;
			pongFreq = 60.0M;
			ballSpeedX *= 1.05M;
			ballSpeedY *= 1.05M;
		}

		/// <summary>
		/// Moves each assigned paddle from its channel's fader value. y = (1023 - map)/1023 * (640
		/// - 100) + 80, so a full fader (1023) gives y 80 and a fader at 0 gives y 620, keeping the
		/// paddle inside the panel.
		/// </summary>
		void playerMovement()
		{
			if(player1ch >= 0)
			{
				int x = picBoxPlayer.Width;
				// getParam must return 0..1023, or indexing faderMap throws.
				decimal dBMFixed = faderMap[MixEngine.chData[player1ch].getParam(Channel.Pr.Fader)];
				int y = (int)Math.Round((1023 - dBMFixed)/1023.0M*(640-picBoxPlayer.Height)+SCREEN_GAP);
				picBoxPlayer.Location = new Point(x,y);
			}
			if(player2ch >= 0)
			{
				int x = this.ClientSize.Width - (picBoxAI.Width+picBoxAI.Width/2);
				decimal dBMFixed = faderMap[MixEngine.chData[player2ch].getParam(Channel.Pr.Fader)];
				int y = (int)Math.Round((1023 - dBMFixed)/1023.0M*(640-picBoxPlayer.Height)+SCREEN_GAP);
				picBoxAI.Location = new Point(x,y);
			}
		}

		void aiMovement()
		{
			if(ballSpeedX > 0.0M)
			{
				
			}
		}

		/// <summary>
		/// A hit flips ballSpeedX only while the ball moves toward that paddle. Without this, a
		/// ball still inside the paddle on the next tick would flip back and get stuck.
		/// </summary>
		void padlleCollision()
		{
			Rectangle rectAI = picBoxAI.Bounds;
			if(rectAI.Contains(ptBall) && ballSpeedX > 0.0M)
			{
				ballSpeedX = -ballSpeedX;
			}
			Rectangle rectPlayer = picBoxPlayer.Bounds;
			if(rectPlayer.Contains(ptBall) && ballSpeedX < 0.0M)
			{
				ballSpeedX = -ballSpeedX;
			}
		}

		private void frmPong_Load(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Returns the gain in dB at graph index SampleFreq for a band with the given gain, Q index
		/// and centre index. Values come from meterData in tenths of a dB, linearly interpolated
		/// between 6 dB steps. Q and Freq are cut to ints, and Q values 41-44 read separate table
		/// areas. gameTime_Tick always passes Q 15, so it uses the general path at the end.
		/// </summary>
		private decimal calcGainAt(decimal Gain, decimal Q, decimal Freq, int SampleFreq)
		{
			int EQPrm_Q = (int)Q;
			int EQPrm_Frequency = (int)Freq;
			int prmOfs;

			// A negative Q is raised to 0. There is no upper limit apart from the special values
			// 41-44.
			if(EQPrm_Q < 0)
			{
				EQPrm_Q = 0;
			}

			// Q 41 uses distance d = SampleFreq - Freq + 68, valid in 1..123. For d ≤ 0 it returns
			// Gain itself, and for d ≥ 124 it returns -0.1. Otherwise it interpolates between two
			// 124-byte rows that start at offset 15251.
			if(EQPrm_Q == 41)
			{
				if(Gain == 0)
				{
					return -0.1M;
				}

				// The integer cast happens before the divide, so 13.5 dB gives 13/6 = 2. dbA is
				// the 6 dB step below |Gain|, capped at 3, and dbC is the next step up, also
				// capped at 3.
				int dbA = (int)Math.Abs((decimal)Gain)/6;
				if(dbA > 3) 
					dbA = 3;
				int	dbC = (dbA >= 3) ? 3 : dbA + 1;
				decimal lowDb = -0.1M;
				decimal highDb = -0.1M;

				if(SampleFreq - EQPrm_Frequency + 68 <= 0)
					return Gain;
				if(SampleFreq - EQPrm_Frequency + 68 >= 124)
					return -0.1M;
				
				if(dbA > 0){
					lowDb = ((decimal)meterData[(dbA - 1) * 124 + (SampleFreq - EQPrm_Frequency + 68) + 15251])/10.0M;
				}

				if(dbC > 0){
					highDb = ((decimal)meterData[(dbC - 1) * 124 + (SampleFreq - EQPrm_Frequency + 68) + 15251])/10.0M;
				}

				// Linear interpolation, then the sign of Gain is applied. For |Gain| = 9 the
				// result is low + (high - low) * 3/6.
				return Math.Sign((decimal)Gain) * ((highDb - lowDb) * (Math.Abs((decimal)Gain) - (decimal)dbA * 6.0M) / 6.0M + lowDb);
			}

			// Same as Q 41, but with the distance mirrored: d = Freq - SampleFreq + 68.
			if(EQPrm_Q == 42)
			{
				if(Gain == 0)
				{
					return -0.1M;
				}

				int dbA = (int)Math.Abs((decimal)Gain)/6;
				if(dbA > 3) 
					dbA = 3;
				int	dbC = (dbA >= 3) ? 3 : dbA + 1;
				
				decimal lowDb = -0.1M;
				decimal highDb = -0.1M;

				if(EQPrm_Frequency - SampleFreq + 68 <= 0)
					return Gain;
				if(EQPrm_Frequency - SampleFreq + 68 >= 124)
					return -0.1M;
				
				if(dbA > 0){
					lowDb = ((decimal)meterData[(dbA - 1) * 124 + (EQPrm_Frequency - SampleFreq + 68) + 15251])/10.0M;
				}

				if(dbC > 0){
					highDb = ((decimal)meterData[(dbC - 1) * 124 + (EQPrm_Frequency - SampleFreq + 68) + 15251])/10.0M;
				}

				return Math.Sign((decimal)Gain) * ((highDb - lowDb) * (Math.Abs((decimal)Gain) - (decimal)dbA * 6.0M) / 6.0M + lowDb);
			}

			// Q 43 ignores Gain. Each d in 1..123 selects a big-endian byte pair at 15624 + 2d,
			// read as -(hi*256 + lo)/100. For d ≤ 0 it returns 600, and for d ≥ 124 it returns
			// -0.1.
			if(EQPrm_Q == 43)
			{
				if(EQPrm_Frequency - SampleFreq + 68 <= 0)
					return 600.0M;
				if(EQPrm_Frequency - SampleFreq + 68 >= 124)
					return -0.1M;
				
				decimal zoo1 = (decimal)meterData[(EQPrm_Frequency - SampleFreq + 68) * 2 + 15624];
				decimal zoo2 = (decimal)meterData[(EQPrm_Frequency - SampleFreq + 68) * 2 + 15624 + 1];
				
				return -(zoo1 * 256.0M + zoo2) / 100.0M;
			}

			// Same as Q 43, with d = SampleFreq - Freq + 68.
			if(EQPrm_Q == 44)
			{
				if(SampleFreq - EQPrm_Frequency + 68 <= 0)
					return 600.0M;
				if(SampleFreq - EQPrm_Frequency + 68 >= 124)
					return -0.1M;

				decimal zoo1 = (decimal)meterData[(SampleFreq - EQPrm_Frequency + 68) * 2 + 15624];
				decimal zoo2 = (decimal)meterData[(SampleFreq - EQPrm_Frequency + 68) * 2 + 15624 + 1];
				
				return -(zoo1 * 256.0M + zoo2) / 100.0M;
			}

			// Zero gain returns -0.1 here and in the other gain-based branches, so a flat band is
			// drawn just below 0 dB.
			if(Gain == 0)
			{
				return -0.1M;
			}

			// Gains beyond ±18 are clamped, because the table holds only three 6 dB steps.
			if(Math.Abs(Gain) > 18.0M)
			{
				Gain = Math.Sign(Gain) * 18;
			}

			// Decimal remainder, so only exact multiples such as 6.0 or -12.0 take this path; 6.2
			// goes to the interpolation below.
			if(Gain % 6 == 0)
			{
				// Exact multiples of 6 read one table byte directly, in tenths of a dB. The index is
				// block (|Gain|/6 - 1) of 103*124 bytes, then Q*124, then the frequency distance.
				// With Q 15, Gain 6 and equal frequencies the index is 0 + 1860 + 0 = 1860. With
				// Gain 18 and a distance of 120 it is 25544 + 1860 + 120 = 27524, so MeterData.dat
				// must hold at least that many bytes or this throws IndexOutOfRangeException.
				return Math.Sign((decimal)Gain) * (decimal)meterData[((int)Math.Abs((decimal)Gain) / 6 - 1) * (62 +41) * 124 + EQPrm_Q * 124 + Math.Abs(EQPrm_Frequency - SampleFreq)] / 10.0M;
			}
			else
			{
				// Interpolates between the steps below and above |Gain|. Example: Gain 9, Q 15,
				// Freq 60, SampleFreq 62 gives dbA 1, dbC 2 and prmOfs 1862, so low is byte 1862
				// and high is byte 12772 + 1862. Below 6 dB dbA is 0, so low stays -0.1.
				int dbA = (int)Math.Abs((decimal)Gain)/6;
				if(dbA > 3)
					dbA = 3;
				int	dbC = (dbA >= 3) ? 3 : dbA + 1;

				decimal lowDb = -0.1M;
				decimal highDb = -0.1M;

				// Uses the absolute distance, so the curve is symmetric about the centre index. Q
				// selects a 124-byte row inside each 103-row block.
				prmOfs = EQPrm_Q * 124 + Math.Abs(EQPrm_Frequency - SampleFreq);

				if(dbA > 0){
					lowDb = ((decimal)meterData[(dbA - 1) * (62 + 41) * 124 + prmOfs])/10.0M;
				}

				if(dbC > 0){
					highDb = ((decimal)meterData[(dbC - 1) * (62 + 41) * 124 + prmOfs])/10.0M;
				}

				return Math.Sign((decimal)Gain) * ((highDb - lowDb) * (Math.Abs((decimal)Gain) - (decimal)dbA * 6.0M) / 6.0M + lowDb);

			}
		}

		/// <summary>
		/// Closing runs OnClosing, which unsubscribes from the mixer and disposes the timer.
		/// </summary>
		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Starts a new game with the same two channels. The scores and speeds are reset and the
		/// timer restarts. The ball is already centred, because game over called resetBall.
		/// </summary>
		private void btnAgain_Click(object sender, EventArgs e)
		{
			lblHelp.Text = "Press ON to Pause";
			btnAgain.Hide();
			gameTime.Enabled = true;
			ballSpeedX = 0.3M;
			ballSpeedY = 0.2M;
			player1Score = 0;
			player2Score = 0;
			lblPlayer1Score.Text = "+" + player1Score.ToString() + "dB";
			lblPlayer2Score.Text = "+" + player2Score.ToString() + "dB";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer component container when the form is disposed; the base call
			// disposes the form and its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBounce));
			this.lblPlayer1Ch = new AirControls.AirLabel();
			this.lblPlayer2Ch = new AirControls.AirLabel();
			this.lblPlayer1Score = new AirControls.AirLabel();
			this.lblPlayer2Score = new AirControls.AirLabel();
			this.lblPlayer1 = new AirControls.AirLabel();
			this.lblPlayer2 = new AirControls.AirLabel();
			this.lblHelp = new AirControls.AirLabel();
			this.peqPong = new AirControls.AirPanel();
			this.btnExit = new AirControls.AirButton();
			this.btnAgain = new AirControls.AirButton();
			this.SuspendLayout();
			// 
			// lblPlayer1Ch
			// 
			this.lblPlayer1Ch.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer1Ch.ForeColor = System.Drawing.Color.White;
			this.lblPlayer1Ch.Location = new System.Drawing.Point(12, 33);
			this.lblPlayer1Ch.Name = "lblPlayer1Ch";
			this.lblPlayer1Ch.Size = new System.Drawing.Size(132, 24);
			this.lblPlayer1Ch.TabIndex = 2;
			this.lblPlayer1Ch.Text = "???";
			this.lblPlayer1Ch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPlayer1Ch.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// lblPlayer2Ch
			// 
			this.lblPlayer2Ch.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer2Ch.ForeColor = System.Drawing.Color.White;
			this.lblPlayer2Ch.Location = new System.Drawing.Point(593, 33);
			this.lblPlayer2Ch.Name = "lblPlayer2Ch";
			this.lblPlayer2Ch.Size = new System.Drawing.Size(132, 24);
			this.lblPlayer2Ch.TabIndex = 3;
			this.lblPlayer2Ch.Text = "???";
			this.lblPlayer2Ch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPlayer2Ch.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// lblPlayer1Score
			// 
			this.lblPlayer1Score.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer1Score.ForeColor = System.Drawing.Color.White;
			this.lblPlayer1Score.Location = new System.Drawing.Point(12, 56);
			this.lblPlayer1Score.Name = "lblPlayer1Score";
			this.lblPlayer1Score.Size = new System.Drawing.Size(132, 24);
			this.lblPlayer1Score.TabIndex = 4;
			this.lblPlayer1Score.Text = "+0dB";
			this.lblPlayer1Score.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPlayer1Score.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// lblPlayer2Score
			// 
			this.lblPlayer2Score.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer2Score.ForeColor = System.Drawing.Color.White;
			this.lblPlayer2Score.Location = new System.Drawing.Point(593, 56);
			this.lblPlayer2Score.Name = "lblPlayer2Score";
			this.lblPlayer2Score.Size = new System.Drawing.Size(132, 24);
			this.lblPlayer2Score.TabIndex = 5;
			this.lblPlayer2Score.Text = "+0dB";
			this.lblPlayer2Score.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPlayer2Score.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// lblPlayer1
			// 
			this.lblPlayer1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer1.ForeColor = System.Drawing.Color.Silver;
			this.lblPlayer1.Location = new System.Drawing.Point(12, 9);
			this.lblPlayer1.Name = "lblPlayer1";
			this.lblPlayer1.Size = new System.Drawing.Size(132, 24);
			this.lblPlayer1.TabIndex = 6;
			this.lblPlayer1.Text = "Player 1";
			this.lblPlayer1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPlayer1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// lblPlayer2
			// 
			this.lblPlayer2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer2.ForeColor = System.Drawing.Color.Silver;
			this.lblPlayer2.Location = new System.Drawing.Point(593, 9);
			this.lblPlayer2.Name = "lblPlayer2";
			this.lblPlayer2.Size = new System.Drawing.Size(132, 24);
			this.lblPlayer2.TabIndex = 7;
			this.lblPlayer2.Text = "Player 2";
			this.lblPlayer2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblPlayer2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// lblHelp
			// 
			this.lblHelp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHelp.ForeColor = System.Drawing.Color.Yellow;
			this.lblHelp.Location = new System.Drawing.Point(150, 13);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(456, 24);
			this.lblHelp.TabIndex = 8;
			this.lblHelp.Text = "Move any fader to select Player 1\'s controller.";
			this.lblHelp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblHelp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// peqPong
			// 
			this.peqPong.BorderColor = System.Drawing.Color.Black;
			this.peqPong.BorderSize = 1F;
			this.peqPong.EQColor = System.Drawing.Color.Lime;
			this.peqPong.Location = new System.Drawing.Point(16, 83);
			this.peqPong.Name = "peqPong";
			this.peqPong.PanelType = Values.panelTypes.EQGraph;
			this.peqPong.Size = new System.Drawing.Size(916, 569);
			this.peqPong.TabIndex = 9;
			// 
			// btnExit
			// 
			this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnExit.BackText = "";
			this.btnExit.BorderColor = System.Drawing.Color.Black;
			this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExit.LEDColor = System.Drawing.Color.Gray;
			this.btnExit.Location = new System.Drawing.Point(317, 33);
			this.btnExit.Name = "btnExit";
			this.btnExit.ParentColor = System.Drawing.Color.Gray;
			this.btnExit.Size = new System.Drawing.Size(104, 44);
			this.btnExit.TabIndex = 10;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnAgain
			// 
			this.btnAgain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAgain.BackText = "";
			this.btnAgain.BorderColor = System.Drawing.Color.Black;
			this.btnAgain.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAgain.LEDColor = System.Drawing.Color.Gray;
			this.btnAgain.Location = new System.Drawing.Point(207, 33);
			this.btnAgain.Name = "btnAgain";
			this.btnAgain.ParentColor = System.Drawing.Color.Gray;
			this.btnAgain.Size = new System.Drawing.Size(104, 44);
			this.btnAgain.TabIndex = 11;
			this.btnAgain.Text = "Again!";
			this.btnAgain.UseVisualStyleBackColor = true;
			this.btnAgain.Click += new System.EventHandler(this.btnAgain_Click);
			// 
			// frmBounce
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ClientSize = new System.Drawing.Size(944, 682);
			this.Controls.Add(this.btnAgain);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.peqPong);
			this.Controls.Add(this.lblPlayer2);
			this.Controls.Add(this.lblPlayer1);
			this.Controls.Add(this.lblPlayer2Score);
			this.Controls.Add(this.lblPlayer1Score);
			this.Controls.Add(this.lblPlayer2Ch);
			this.Controls.Add(this.lblPlayer1Ch);
			this.Controls.Add(this.lblHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBounce";
			this.Text = "Bounce";
			this.Load += new System.EventHandler(this.frmPong_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Same signature as MixEngine_ChannelChanged, so BeginInvoke can call the handler again on
		/// the UI thread with the original four arguments.
		/// </summary>
		private delegate void ChannelChangedCB(Channel.Pr param, int channel, int paramIndex, int value);
	}
}
